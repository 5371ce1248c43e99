using System;
using System.Collections.Generic;
using System.Text;
using ESBasic.Loggers;

namespace IntSmoothing
{
    ///<summary>
    ///32位采样的多通道重叠混音器
    ///</summary>
    internal class Int32Smoother : ByteSequences.IFrameCombiner
    {
        #region Init

        private int compressionRate;        //压限比：取值1到无穷大，等于1 表示不压限，从2开始往上逐步增大，压制程度增大。

        /// <summary>
        /// The compression ratio is read and written under these names. Any value above 1 also
        /// sends every output block through Deinterleave.
        /// </summary>
        public int GetFrameCount()
        {
            return this.compressionRate;
        }

        public void SetFrameCount(int value)
        {
            this.compressionRate = value;
        }

        #endregion

        #region 压限混音
        /// <summary>
        /// 重叠混音
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public byte[] Combine(System.Collections.Generic.IList<byte[]> list)
        {
            // An empty or null input gives null, not an empty buffer, so callers must handle null.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            else if (list.Count == 1)
            {
                // A single stream is not mixed. At a ratio of 1 or below the caller gets back the
                // same array, not a copy.
                if (this.compressionRate > 1)
                {
                    return Deinterleave(list[0]);
                }
                return list[0];
            }


            double d = 0;
            int re = 0;     //临时采样值
            // Output length follows the first stream. Every other stream must be at least as long,
            // or ToInt32 throws.
            byte[] des = new byte[list[0].Length];
            for (int i = 0; i < des.Length; i += 4)
            {
                d = 0;

                ///混音，暂时使用简单相加
                for (int j = 0; j < list.Count; j++)
                {
                    // The sum is kept in a double so it cannot overflow before the limit check.
                    d += BitConverter.ToInt32(list[j], i);
                }

                d *= this.mixScale;      //压限

                if (d >= 2147483647)
                {
                    // The scan runs from the last step down and keeps the first step that brings
                    // this sum under the limit. If none does, mixScale is left unchanged. The
                    // sample is clamped either way.
                    for (int j = this.scaleSteps.Length - 1; j >= 0; j--)
                    {
                        if (d * this.scaleSteps[j] < 2147483647)
                        {
                            this.mixScale *= this.scaleSteps[j];
                            break;
                        }
                    }
                    re = int.MaxValue;
                }
                else if (d <= -2147483648)
                {
                    for (int j = this.scaleSteps.Length - 1; j >= 0; j--)
                    {
                        if (d * this.scaleSteps[j] > -2147483648)
                        {
                            this.mixScale *= this.scaleSteps[j];
                            break;
                        }
                    }
                    re = int.MinValue;
                }
                else
                {
                    re = (int)d;
                }

                // Each sample moves mixScale 1/32 of the way back toward 1, so 0.5 becomes
                // 0.515625. The reduction fades out once clipping stops.
                if (this.mixScale < 1)
                {
                    this.mixScale = (float)(this.mixScale + (1 - this.mixScale) / 32);
                }

                byte[] sample = BitConverter.GetBytes(re);
                des[i] = sample[0];
                des[i + 1] = sample[1];
                des[i + 2] = sample[2];
                des[i + 3] = sample[3];
            }

            if (this.compressionRate > 1)
            {
                return Deinterleave(des);
            }
            return des;
        }

        private double mixScale;      //压缩比例
        private double gain;       //控制幅度
        private double[] scaleSteps;       //压缩比例候选值

        public byte[] Deinterleave(byte[] st)
        {
            byte[] buffer = new byte[st.Length];
            double d = 0;
            int num = 0;     //峰值统计，占总体采样点的比例
            int peak = 0;    //当前采样点的输出值
            byte[] avByte = null;
            for (int i = 0; i < st.Length; i += 4)
            {
                //临时采样值
                d = BitConverter.ToInt32(st, i);

                //调整音量
                d *= this.gain;

                if (d >= 2147483647)
                {
                    peak = int.MaxValue;
                    num++;
                }
                else if (d <= -2147483648)
                {
                    peak = int.MinValue;
                    num++;
                }
                else
                {
                    peak = (int)d;
                }

                avByte = BitConverter.GetBytes(peak);
                buffer[i] = avByte[0];
                buffer[i + 1] = avByte[1];
                buffer[i + 2] = avByte[2];
                buffer[i + 3] = avByte[3];
            }    //end of for

            //音量超过压限比时降幅
            if (this.gain > this.compressionRate)
            {
                // Gain moves by at most 0.01 per block, so it adjusts over many blocks. While gain
                // is above the ratio it only falls.
                this.gain -= 0.01;
            }
            else if (num * 2 <= 0.05 * st.Length)
            {
                //峰值点很少时升幅
                if (this.gain < this.compressionRate)
                {
                    // st.Length counts bytes, so gain rises only when at most a tenth of the
                    // samples clipped. For 4000 bytes (1000 samples) that is up to 100. Gain never
                    // rises past the ratio here.
                    this.gain += 0.01;
                }
            }
            else if (num * 2 > 0.1 * st.Length)
            {
                //峰值点较多时降幅
                if (this.gain >= 1.01)
                {
                    // Gain falls only when more than a fifth of the samples clipped, over 200 of
                    // 1000. Between the two thresholds it holds. This step never takes gain below
                    // 1.00.
                    this.gain -= 0.01;
                }
            }

            return buffer;
        }
        #endregion
    }
}
