/*
 * Reads a whole stream into a byte array that grows by doubling, and exposes two static fields
 * through instance properties, so every Module instance shares them.
 */
using System;
using System.Reflection;
using System.Collections;
using System.IO;

namespace Will
{
    public class Module
    {
        public static System.Reflection.Assembly[] _Assemble;
        public static ArrayList _CBox;
        public Module()
        {
           
        }
        /// <summary>
        /// Setting this on any instance replaces the list that all instances see.
        /// </summary>
        public ArrayList CBox
        {
            set { _CBox = value; }
            get { return _CBox; }
        }
        public System.Reflection.Assembly[] Assemble
        {
            set { _Assemble = value; }
            get { return _Assemble; }
        }
        /// <summary>
        /// 读取提取流数据为临时数组作用
        /// </summary>
        /// <param name="stream">流对象</param>
        /// <param name="BufferLen">数组默认长度赋值</param>
        /// <returns>数组[字节流数据]</returns>
        public byte[] _Read2Buffer(Stream stream, int BufferLen)
        {
            // Zero or negative lengths fall back to a 32768-byte starting buffer.
            if (BufferLen < 1)
            {
                BufferLen = 32768;
            }
            byte[] buffer = new byte[BufferLen];

            int nOffset = 0;

            int n;

            while ((n = stream.Read(buffer, nOffset, buffer.Length - nOffset)) > 0)
            {
                nOffset += n;

                if (nOffset == buffer.Length)
                {
                    
                    // When the buffer is exactly full, one extra byte is read to tell end of
                    // stream apart from more data.
                    int nextByte = stream.ReadByte();

                    if (nextByte == -1)
                    {
                       
                        // The data filled the buffer exactly, so it is returned without trimming.
                        return buffer;
                    }

                    
                    // Capacity doubles each time, for example 32768 becomes 65536.
                    byte[] newBuffer = new byte[buffer.Length * 2];

                  
                    Array.Copy(buffer, newBuffer, buffer.Length);

                    newBuffer[nOffset] = (byte)nextByte; 
                  
                    buffer = newBuffer;
                    
                    // This counts the probed byte that was already stored.
                    nOffset++;
                }
            }
            
            // This trims the unused tail so the result holds exactly nOffset bytes.
            byte[] RideBuffer = new byte[nOffset];
           
            Array.Copy(buffer, RideBuffer, nOffset);
          
            return RideBuffer;
        }
    }
}
