/*
 * Reads a file path and optional NAME=VALUE arguments, then chooses a FLAC or Ogg tagger from the
 * file extension and applies each argument as a tag. The file is saved only when at least one tag
 * argument was given. It then prints stream properties that suit the format and codec, followed by
 * the vendor string and every tag value.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Zenlavan.Xiph.Example
{
    /// <summary>
    /// Sets the NAME=VALUE tags given on a FLAC, Ogg FLAC, Ogg Vorbis or Ogg Speex file, then
    /// prints its stream facts and its tags.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: dotnet run --project Example -- FILE [NAME=VALUE ...]");
                return 1;
            }
            // Only a ".flac" extension, in any letter case, selects FlacTagger; every other
            // extension goes to OggTagger.
            bool isFlac = Path.GetExtension(args[0]).Equals(".flac", StringComparison.OrdinalIgnoreCase);
            VorbisComment tagger = isFlac ? (VorbisComment)new FlacTagger(args[0]) : new OggTagger(args[0]);
            for (int i = 1; i < args.Length; i++)
            {
                int separator = args[i].IndexOf('=');
                // For example, "ARTIST=Foo" gives separator 6, so the name is "ARTIST" and the
                // value is "Foo". With no '=', IndexOf returns -1, so Math.Max makes the name
                // empty and the value becomes the whole argument.
                string name = args[i].Substring(0, Math.Max(separator, 0));
                string value = args[i].Substring(separator + 1);
                // AddTag is called only when SetTag returns false.
                if (!tagger.SetTag(name, value))
                {
                    tagger.AddTag(name, value);
                }
            }
            // With only a file path given, nothing is written, so the run just prints.
            if (args.Length > 1)
            {
                tagger.SaveMetadata();
            }
            if (isFlac)
            {
                // This cast cannot fail, because isFlac is what made the tagger a FlacTagger
                // above.
                FlacTagger flac = (FlacTagger)tagger;
                Print("SampleRate", flac.SampleRate);
                Print("Channels", flac.Channels);
                Print("BitsPerSample", flac.BitsPerSample);
                Print("Samples", flac.Samples);
                Print("CodecVersion", flac.CodecVersion);
            }
            else
            {
                OggTagger ogg = (OggTagger)tagger;
                Print("Codec", ogg.Codec);
                Print("SampleRate", ogg.SampleRate);
                Print("Channels", ogg.Channels);
                Print("Samples", ogg.Samples);
                Print("CodecVersion", ogg.CodecVersion);
                // Ogg FLAC streams print bits per sample. Vorbis and Speex streams print a nominal
                // bitrate and a variable-bitrate flag, and each adds its own fields below.
                if (ogg.Codec == OggCodec.FLAC)
                {
                    Print("FlacBitsPerSample", ogg.FlacBitsPerSample);
                }
                else
                {
                    Print("VorbisSpeexNominalBitrate", ogg.VorbisSpeexNominalBitrate);
                    Print("IsVariableBitrate", ogg.IsVariableBitrate);
                }
                if (ogg.Codec == OggCodec.Vorbis)
                {
                    Print("MinimumVorbisBitrate", ogg.MinimumVorbisBitrate);
                    Print("MaximumVorbisBitrate", ogg.MaximumVorbisBitrate);
                }
                if (ogg.Codec == OggCodec.Speex)
                {
                    Print("SpeexBand", ogg.SpeexBand);
                }
            }
            Print("Vendor", tagger.Vendor);
            foreach (KeyValuePair<string, List<string>> tag in tagger.GetAllTags())
            {
                // A name can hold several values, and each one is printed as its own NAME=VALUE
                // line.
                foreach (string value in tag.Value)
                {
                    Console.WriteLine(tag.Key + "=" + value);
                }
            }
            return 0;
        }

        private static void Print(string property, object value)
        {
            // String concatenation turns a null value into empty text, so a missing property
            // prints as a bare label.
            Console.WriteLine(property + ": " + value);
        }
    }
}
