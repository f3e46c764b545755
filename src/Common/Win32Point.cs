/*
 * Plain struct holding integer X and Y coordinates as public fields.
 */
using System.Net.NetworkInformation;
using System.Management;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace PELNETO.Common
{
    public struct Win32Point
    {
        public int X;
        public int Y;
    };
}
