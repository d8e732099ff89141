// Stand-in for the two shadow types of the old Visual Studio unit test framework, which MSTest 2.x
// no longer ships: the base class of the *_Accessor.cs shadows and the attribute that marks them.
// Only what the shadows use is here.
using System;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    /// <summary>
    /// Base of a shadow: holds the PrivateObject through which it reaches the shadowed instance.
    /// </summary>
    public abstract class BaseShadow
    {
        protected PrivateObject m_privateObject;

        protected BaseShadow(PrivateObject privateObject)
        {
            m_privateObject = privateObject;
        }

        /// <summary>
        /// The shadowed instance.
        /// </summary>
        public object Target
        {
            get
            {
                return m_privateObject.Target;
            }
        }
    }

    /// <summary>
    /// Names the member or type of the library that a shadow member stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class ShadowingAttribute : Attribute
    {
        public ShadowingAttribute(string name)
        {
        }
    }
}
