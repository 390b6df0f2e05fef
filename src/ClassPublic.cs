/*
 * Declares two plain value types: one groups a device's per-channel delay and timing settings, the
 * other a port's receive and transmit buffer state.
 */
using System;

namespace PCContrl
{
    public class ClassPublic
    {
        /// <summary>
        /// Array fields here and in ECIVERPORT are null in a default instance, so each must be
        /// allocated before indexing.
        /// </summary>
        public struct DECIVE_PARA
        {
            public byte ID;
            public byte[] CH_OpenDelayTimes;
            public byte[] CH_CloseDelayTimes;
            public byte TimingSwitch;
            public byte[] OpenTimeSetting;
            public byte[] CloseTimeSetting;
            //用于备份一些经常修改的参数
        }

        public struct ECIVERPORT
        {
            public UInt32 rxBottom; //当前接收字符串的起始正值
            public UInt32 rxTop; //当前接收字符串的结尾真值
            public UInt32 rxLen;
            public Boolean flagHead;
            public UInt32 rxHeader;
            public UInt32 rxEnder;
            public byte[] rxData; //当前接收到的数据

            public UInt32 txBottom; //当前正在发送的字符串的起始正值
            public UInt32 txTop; //当前正要发送的字符串的结尾真值
            /// <summary>
            /// Each entry is a byte, so a stored length cannot exceed 255.
            /// </summary>
            public Byte[] txLen; //当前发送字符串的总长度
            public Byte[,] txData; //当前发送数据数据
            public byte betwenTimes; //两个数据包之间的间隔时间
        }
   }
}
