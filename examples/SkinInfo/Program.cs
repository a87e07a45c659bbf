/*
 * Prints the first two entries of SkinProject2's SkinInfo1 array, one per line.
 */
using System;
using DevExpress.UserSkins;

namespace SkinInfo
{
    class Program
    {
        static void Main()
        {
            string[] info = new SkinProject2().SkinInfo1;
            Console.WriteLine(info[0]);
            Console.WriteLine(info[1]);
        }
    }
}
