/*
 * Holds one remote controller's network settings and identity as ten public string properties. The
 * constructor fills all ten at once, and any of them can be read or replaced afterwards.
 */
namespace Config
{
    public class Cls_NetInfo
    {
        /// <summary>
        /// 遥控器IP
        /// </summary>
        public string _IP { get; set; }
	           
        
		/// <summary>
        /// 遥控器Mac
        /// </summary>
        public string _MAC { get; set; }
		
		/// <summary>
        /// 遥控器MATK
        /// </summary>
        public string _MASK { get; set; }
		
		/// <summary>
        /// 遥控器网关
        /// </summary>
        public string _GateWay { get; set; }
		
		/// <summary>
        /// 遥控器名称
        /// </summary>
        public string _Name { get; set; }
		
		/// <summary>
        /// 遥控器编号
        /// </summary>
        public string _Num { get; set; }
		
		/// <summary>
        /// 遥控器设备型号
        /// </summary>
        public string _Device { get; set; }
		
		/// <summary>
        /// 遥控器版本号
        /// </summary>
        public string _Version { get; set; }
		
		/// <summary>
        /// 角色类型
        /// </summary>
        public string _Role { get; set; }
		
		/// <summary>
        /// 备用
        /// </summary>
        public string _PS { get; set; }
		


        /// <summary>
        /// Copies each argument, in parameter order, into the property of the same name. No value
        /// is checked, so null or empty strings are stored exactly as passed.
        /// </summary>
        public Cls_NetInfo(
             string _IP,  

          string _MAC , 

        string _MASK , 

        string _GateWay , 

        string _Name ,
		
		string _Num ,

        string _Device , 
        
        string _Version, 
        
        string _Role ,

        string _PS 
        )
        {

            // The parameters shadow the properties of the same name, so the this. prefix is what
            // targets the property. Without it, each assignment would write a parameter to itself
            // and leave the property null.
            this._IP = _IP;
            this._MAC = _MAC;
            this._MASK = _MASK;
            this._GateWay = _GateWay;

            this._Name = _Name;
			
			this._Num = _Num;
            this._Device = _Device;

            this._Version = _Version;



            this._Role = _Role;
            this._PS = _PS;
        }
    }
}
