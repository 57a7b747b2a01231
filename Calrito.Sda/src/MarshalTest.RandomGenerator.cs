/*
 * Gives the partial test class one shared, fixed-seed random source.
 */
using System;

namespace Calrito.Sda
{
    partial class MarshalTest
    {
        /// <summary>
        /// Seed 55 repeats the same value sequence each run.
        /// </summary>
        private static Random RandomGenerator = new Random(55);
    }
}
