/*
 * Checks a TIFF file the way the engine wants scans: every page black and white (1 bit per pixel)
 * and at 300 dpi, give or take 20 percent. The result is a set of flags, one per kind of fault;
 * a file that cannot be read as a TIFF is BadFormat. The tags are read with LibTiff.NET.
 */
using System;
using BitMiracle.LibTiff.Classic;

namespace Intuit.Applications.PTI.Util
{
    public static class TiffUtilities
    {
        private const int DPI = 300;
        private const int START_DPI_RANGE = DPI - DPI * 20 / 100;
        private const int END_DPI_RANGE = DPI + DPI * 20 / 100;

        [Flags]
        public enum TiffQuality
        {
            Acceptable = 0,
            BadColorSpace = 0x1,
            BadResolution = 0x2,
            BadFormat = 0x4
        }

        public static TiffQuality ValidateTiffFile(string fileName)
        {
            TiffQuality quality = TiffQuality.Acceptable;
            try
            {
                using (Tiff tiff = Tiff.Open(fileName, "r"))
                {
                    if (tiff == null)
                    {
                        return TiffQuality.BadFormat;
                    }
                    do
                    {
                        if (GetInt(tiff, TiffTag.BITSPERSAMPLE, 1) * GetInt(tiff, TiffTag.SAMPLESPERPIXEL, 1) > 1)
                        {
                            quality |= TiffQuality.BadColorSpace;
                        }
                        if (!InRange(GetDpi(tiff, TiffTag.XRESOLUTION)) || !InRange(GetDpi(tiff, TiffTag.YRESOLUTION)))
                        {
                            quality |= TiffQuality.BadResolution;
                        }
                    } while (tiff.ReadDirectory());
                }
            }
            catch (Exception)
            {
                return TiffQuality.BadFormat;
            }
            return quality;
        }

        private static int GetInt(Tiff tiff, TiffTag tag, int defaultValue)
        {
            FieldValue[] value = tiff.GetField(tag);
            return value == null ? defaultValue : value[0].ToInt();
        }

        private static float GetDpi(Tiff tiff, TiffTag tag)
        {
            FieldValue[] value = tiff.GetField(tag);
            if (value == null)
            {
                return 0;
            }
            float resolution = value[0].ToFloat();
            // A resolution in dots per centimetre is turned into dots per inch.
            return GetInt(tiff, TiffTag.RESOLUTIONUNIT, (int)ResUnit.INCH) == (int)ResUnit.CENTIMETER ? resolution * 2.54f : resolution;
        }

        private static bool InRange(float dpi)
        {
            return dpi >= START_DPI_RANGE && dpi <= END_DPI_RANGE;
        }
    }
}
