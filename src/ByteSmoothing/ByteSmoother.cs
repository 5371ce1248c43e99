using System.Collections.Generic;
using ESBasic.Loggers;

namespace ByteSmoothing
{
    /// <summary>
    /// 支持8位的混音器
    /// </summary>
    internal class ByteSmoother : ByteSequences.IFrameCombiner
    {
        #region Init

        private int compressionRate;        //压限比：取值1到无穷大，等于1 表示不压限，从2开始往上逐步增大，压制程度增大。

        public int GetFrameCount()
        {
            return this.compressionRate;
        }

        public void SetFrameCount(int value)
        {
            this.compressionRate = value;
        }

        #endregion

        #region 压限相关
        /// <summary>
        /// 混音
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public byte[] Combine(System.Collections.Generic.IList<byte[]> list)
        {
            if (list == null || list.Count == 0)
            {
                return null;
            }
            else if (list.Count == 1)
            {
                // One stream is returned as the same array, unmixed, unless the ratio is above 1.
                if (this.compressionRate > 1)
                {
                    return LimitRise(list[0]);
                }
                return list[0];
            }

            double des = 0;
            byte re = 0;
            // Each sample is one byte. Every other stream must be at least as long as the first.
            byte[] st = new byte[list[0].Length];
            for (int j = 0; j < st.Length; j++)
            {
                des = 0;
                for (int i = 0; i < list.Count; i++)
                {
                    des += list[i][j];
                }

                des *= this.mixScale;      //压限

                if (des >= 255)
                {
                    // Picks the highest-index step that brings the sum below 255. If none does,
                    // mixScale keeps its value.
                    for (int k = this.scaleSteps.Length - 1; k >= 0; k--)
                    {
                        if (des * this.scaleSteps[k] < 255)
                        {
                            this.mixScale = this.scaleSteps[k];
                            break;
                        }
                    }
                    re =255;
                }
                else if (des <= 0)
                {
                    // Byte sums are never negative, so this branch is reached only when the scaled
                    // sum is zero. The product is then zero and no step is chosen.
                    for (int k = this.scaleSteps.Length - 1; k >= 0; k--)
                    {
                        if (des * this.scaleSteps[k] > 0)
                        {
                            this.mixScale = this.scaleSteps[k];
                            break;
                        }
                    }
                    re = 0;
                }
                else
                {
                    re = (byte)des;
                }

                if (this.mixScale < 1)
                {
                    // Moves 1/32 of the gap back toward 1 per sample, so 0.75 becomes 0.7578125.
                    this.mixScale = (float)(this.mixScale + (1 - this.mixScale) / 32);
                }

                st[j] = re;
            }

            if (this.compressionRate > 1)
            {
                return LimitRise(st);
            }
            return st;
        }

        
        private double mixScale;      //压缩比例
        private double gain;       //控制幅度
        private double[] scaleSteps;

        public byte[] LimitRise(byte[] als)
        {
            byte[] des = new byte[als.Length];
            double d = 0;
            int num = 0;     //峰值统计，占总体采样点的比例
            byte peak = 0;    //当前采样点的输出值
            for (int i = 0; i < als.Length; i++)
            {
                //临时采样值
                d = als[i];

                //调整音量
                d *= this.gain;

                if (d >= 255)
                {
                    peak = 255;
                    num++;
                }
                else if (d <= 0)
                {
                    // Zero-valued samples also count as clipped, so silence adds to num.
                    peak = 0;
                    num++;
                }
                else
                {
                    peak = (byte)d;
                }

                des[i] = peak;
            }    //end of for

            //音量超过压限比时降幅
            if (this.gain > this.compressionRate)
            {
                this.gain -= 0.01;
            }
            else if (num * 2 <= 0.05 * als.Length)
            {
                //峰值点很少时升幅
                if (this.gain < this.compressionRate)
                {
                    // Here the length equals the sample count. Gain rises when at most 2.5% of
                    // samples clipped, e.g. 25 of 1000, and never goes above the ratio.
                    this.gain += 0.01;
                }
            }
            else if (num * 2 > 0.1 * als.Length)
            {
                //峰值点较多时降幅
                if (this.gain >= 1.01)
                {
                    // Gain falls when more than 5% clipped, over 50 of 1000. This step never takes
                    // it below 1.00.
                    this.gain -= 0.01;
                }
            }

            return des;
        }
        #endregion
    }
}
