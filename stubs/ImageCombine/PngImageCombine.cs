// Stand-in for PngImageCombine of the separate ImageCombine image library, which no package
// registry serves. CardComposer makes one for a run, hands it to each entry's compose and
// disposes it after them; the image work itself is the library's and is not rebuilt here.
using System;

namespace ImageCombine
{
    public class PngImageCombine : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
