using System;

namespace FourierAnalysis
{
    internal static class FourierTransform
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double[] ComputeMagnitudeSpectrum(object samples)
        {
            int count = ((System.Array)samples).Length;
            // Length is assumed to be a power of two; 1024 samples give 10 stages and a first
            // butterfly span of 512.
            int stages = (int)(FourierTransform.NaturalLogarithm(count) / FourierTransform.NaturalLogarithm(2d));
            int span = count / 2;
            int shift = stages - 1;
            double[] real = new double[count];
            double[] imaginary = new double[count];
            double[] spectrum = new double[span];

            for (int i = 0; i < count; i++)
            {
                real[i] = ((double[])samples)[i];
                imaginary[i] = 0d;
            }

            int index = 0;
            for (int stage = 1; stage <= stages; stage++)
            {
                while (index < count)
                {
                    for (int step = 1; step <= span; step++)
                    {
                        // index >> shift is the butterfly group at this stage, and its bit
                        // reversal picks the twiddle. With 8 samples at stage 2, index 4 gives
                        // group 2, reversed 2, angle 2π·2/8 = π/2.
                        double reversed = FourierTransform.ReverseBitIndex(index >> shift, stages);
                        double angle = 6.283185307179586 * reversed / count;
                        double cosine = FourierTransform.Cosine(angle);
                        double sine = FourierTransform.Sine(angle);
                        double tempReal = real[index + span] * cosine + imaginary[index + span] * sine;
                        double tempImaginary = imaginary[index + span] * cosine - real[index + span] * sine;
                        real[index + span] = real[index] - tempReal;
                        imaginary[index + span] = imaginary[index] - tempImaginary;
                        real[index] += tempReal;
                        imaginary[index] += tempImaginary;
                        index++;
                    }
                    // Skips the upper half of each block, which was already written as each
                    // butterfly's partner.
                    index += span;
                }
                // Each stage restarts at 0 with half the span and one less shift, so groups get
                // smaller.
                index = 0;
                shift--;
                span /= 2;
            }

            for (index = 0; index < count; index++)
            {
                int swapIndex = FourierTransform.ReverseBitIndex(index, stages);
                // Swapping only when swapIndex is larger exchanges each pair once; a second swap
                // would undo it.
                if (swapIndex <= index)
                {
                    continue;
                }
                double tempReal = real[index];
                double tempImaginary = imaginary[index];
                real[index] = real[swapIndex];
                imaginary[index] = imaginary[swapIndex];
                real[swapIndex] = tempReal;
                imaginary[swapIndex] = tempImaginary;
            }

            // Only the first half is kept, because a real input gives a mirrored upper half.
            for (int bin = 0; bin < count / 2; bin++)
            {
                // The magnitude is cast to float before taking 10·log10, and a zero magnitude
                // gives negative infinity.
                spectrum[bin] = 10d * FourierTransform.CommonLogarithm((float)FourierTransform.SquareRoot(real[bin] * real[bin] + imaginary[bin] * imaginary[bin]));
            }

            return spectrum;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int ComputeReversedBits(int value, int bitCount)
        {
            int remaining = value;
            int result = 0;
            for (int bit = 1; bit <= bitCount; bit++)
            {
                int quotient = remaining / 2;
                // Moves the lowest bit of remaining onto result; ComputeReversedBits(6, 3) turns
                // 110 into 011, which is 3.
                result = 2 * result + remaining - 2 * quotient;
                remaining = quotient;
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double NaturalLogarithm(double a)
        {
            return System.Math.Log(a);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReverseBitIndex(int a, int b)
        {
            return ComputeReversedBits(a, b);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Cosine(double a)
        {
            return System.Math.Cos(a);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Sine(double a)
        {
            return System.Math.Sin(a);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SquareRoot(double a)
        {
            return System.Math.Sqrt(a);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double CommonLogarithm(double a)
        {
            return System.Math.Log10(a);
        }
    }
}
