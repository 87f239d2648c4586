/*
 * Declares two packet structs whose byte array fields carry ByValArray sizes, so interop
 * marshalling treats each array as an inline block of that many bytes. In a new struct every array
 * field is null, and marshalling fails if an assigned array's length differs from its declared
 * size.
 */
using System;

namespace Config
{
    /// <summary>
    /// 结构体
    /// </summary>
    public class Cls_Struct
    {

        /// <summary>
        /// With no StructLayout attribute, layout is sequential, so fields marshal in declaration
        /// order: FuncCode at 0, Radon at 4, MAC at 8, NewMAC at 16, IP at 24, MASK at 28, GATEWAY
        /// at 32, StringA at 36, StringB at 56 and CRC at 76, giving 80 bytes in all.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 搜索返回包结构体
        /// </summary>
        public struct DataPacket
        {
           public int FuncCode;              //功能码

         public	int Radon ;
		
         [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]		  
         public byte [] MAC;             //设备MAC地址	
		 
         [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
         public byte [] NewMAC;          //指命令设备设置新MAC地址,在127.62.63.64广播下此数据无效 
		 
         [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
		 public byte [] IP;
        
         [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
         public byte [] MASK;      
        
         [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
         public byte [] GATEWAY;     

         [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]   
         public byte [] StringA;   
      
         [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
		 public byte [] StringB;

         public  int CRC;
		    	 
        };
        /// <summary>
        /// Laid out the same way: FuncCode at 0, Radon at 4, Command at 8, UserKey at 28 and CRC at
        /// 48, giving 52 bytes in all.
        /// </summary>
        [Serializable]
        /// <summary>
        /// 设备返回结构体
        /// </summary>
        public struct DataPacketControl
        {
            public int FuncCode;              //功能码
 
         
            public int Radon;
 
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Command;
     
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] UserKey;
            
            public int CRC;
             
        };
    }
}
