/*
 * Produces a bitmap for a field on a page, and a context bitmap that takes a zoom-out level.
 */
#region USING

using System.Drawing;
using Intuit.Applications.TIP.Interfaces;

#endregion

namespace Intuit.Applications.TIP.Image
{
    public interface IImageRetriever
    {
        Bitmap GetBitmap(int pageNumber, IField field);

        Bitmap GetContextBitmap(int pageNumber, IField field, int zoomOutLevel);
    }
}
