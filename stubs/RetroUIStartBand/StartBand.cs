// Stands in for RetroUIStartBand.dll, the suite's shell band, which is not in this repository:
// one COM-visible class for RMLauncher to put into the assembly cache and register.
using System.Runtime.InteropServices;

namespace RetroUIStartBand
{
    [ComVisible(true)]
    [Guid("5f0b8c3e-2a41-4d6e-9b7a-1c2d3e4f5a6b")]
    public class StartBand
    {
    }
}
