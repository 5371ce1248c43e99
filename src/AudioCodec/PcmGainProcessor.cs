using System.Collections.Generic;
using ByteSequences;

namespace AudioCodec
{
    /// <summary>
    /// Mixes frames of 16-bit samples in machine byte order, lowering the level near the limits,
    /// then optionally applies a slowly adapting gain.
    /// </summary>
    internal class PcmGainProcessor : IFrameCombiner
    {
        private int frameCount;
        private double mixFactor;
        private double[] attenuationSteps;
        private int lastSourceCount;
        private short upperLimit;
        private short lowerLimit;
        private double currentGain;
        public int GetFrameCount()
        {
            return this.frameCount;
        }

        public void SetFrameCount(int count)
        {
            this.frameCount = count;
        }

        /// <summary>
        /// Null or empty input yields null, and a single frame is not mixed. Every frame must be at
        /// least as long as the first and have an even length.
        /// </summary>
        public byte[] Combine(IList<byte[]> frames)
        {
            byte[] result;
            if (frames == null || frames.Count == 0)
            {
                result = null;
            }
            else if (frames.Count == 1)
            {
                this.lastSourceCount = frames.Count;
                if (this.frameCount > 1)
                {
                    result = this.ApplyGainToBuffer(frames[0]);
                }
                else
                {
                    result = frames[0];
                }
            }
            else
            {
                if (frames.Count != this.lastSourceCount)
                {
                    // Rescales the level for a new source count, e.g. 1.0 with two sources becomes
                    // 0.5 when four arrive.
                    this.mixFactor = this.mixFactor * this.lastSourceCount / frames.Count;
                }
                double sum = 0.0;
                short sample = 0;
                byte[] mixed = new byte[frames[0].Length];
                for (int i = 0; i < mixed.Length; i += 2)
                {
                    sum = 0.0;
                    for (int source = 0; source < frames.Count; source++)
                    {
                        sum += (double)System.BitConverter.ToInt16(frames[source], i);
                    }
                    sum *= this.mixFactor;
                    // Searches the steps from the last entry down for one that brings this sum
                    // under the limit and keeps it for later samples; this sample is only clamped.
                    if (sum >= (double)this.upperLimit)
                    {
                        for (int j = this.attenuationSteps.Length - 1; j >= 0; j--)
                        {
                            if (sum * this.attenuationSteps[j] <= (double)this.upperLimit)
                            {
                                this.mixFactor = this.mixFactor * this.attenuationSteps[j];
                                break;
                            }
                        }
                        if (sum > 32767.0)
                        {
                            sample = 32767;
                        }
                        else
                        {
                            sample = (short)sum;
                        }
                    }
                    else if (sum <= (double)this.lowerLimit)
                    {
                        for (int k = this.attenuationSteps.Length - 1; k >= 0; k--)
                        {
                            if (sum * this.attenuationSteps[k] >= (double)this.lowerLimit)
                            {
                                this.mixFactor = this.mixFactor * this.attenuationSteps[k];
                                break;
                            }
                        }
                        if (sum < -32768.0)
                        {
                            sample = -32768;
                        }
                        else
                        {
                            sample = (short)sum;
                        }
                    }
                    else
                    {
                        sample = (short)sum;
                    }
                    // The level recovers toward 1.0 by 1/32 of the gap per sample, e.g. 0.5
                    // becomes 0.515625.
                    if (this.mixFactor < 1.0)
                    {
                        this.mixFactor = (float)(this.mixFactor + (1.0 - this.mixFactor) / 32.0);
                    }
                    byte[] bytes = System.BitConverter.GetBytes(sample);
                    mixed[i] = bytes[0];
                    mixed[i + 1] = bytes[1];
                }
                this.lastSourceCount = frames.Count;
                if (this.frameCount > 1)
                {
                    result = this.ApplyGainToBuffer(mixed);
                }
                else
                {
                    result = mixed;
                }
            }
            return result;
        }

        /// <summary>
        /// Scales samples by currentGain with saturation, then moves the gain by 0.01 once per
        /// call.
        /// </summary>
        public byte[] ApplyGainToBuffer(byte[] buffer)
        {
            byte[] array = new byte[buffer.Length];
            int clippedCount = 0;
            for (int i = 0; i < buffer.Length; i += 2)
            {
                double amplified = System.BitConverter.ToInt16(buffer, i);
                amplified *= this.currentGain;
                short value = 0;
                if (amplified >= 32767.0)
                {
                    value = 32767;
                    clippedCount++;
                }
                else if (amplified <= -32768.0)
                {
                    value = -32768;
                    clippedCount++;
                }
                else
                {
                    value = (short)amplified;
                }
                byte[] bytes = System.BitConverter.GetBytes(value);
                array[i] = bytes[0];
                array[i + 1] = bytes[1];
            }
            // Gain above frameCount drops first. Otherwise, at most 5% of samples clipped raises
            // it toward frameCount, and over 10% lowers it. E.g. for 500 samples, up to 25 clipped
            // raises it and over 50 lowers it.
            if (this.currentGain > (double)this.frameCount)
            {
                this.currentGain -= 0.01;
            }
            else if (clippedCount * 2 <= 0.05 * buffer.Length)
            {
                if (this.currentGain < (double)this.frameCount)
                {
                    this.currentGain += 0.01;
                }
            }
            else if (clippedCount * 2 > 0.1 * buffer.Length)
            {
                // This branch stops lowering below 1.01, so it never takes the gain under about
                // 1.0.
                if (this.currentGain >= 1.01)
                {
                    this.currentGain -= 0.01;
                }
            }
            return array;
        }
    }
}
