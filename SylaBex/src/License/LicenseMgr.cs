/*
 * Builds a license string from machine hardware identifiers read through WMI. The identifiers are
 * wrapped in simple tags and encrypted with StringTool.TripleDESEncrypt64, using LicenseKey.Key as
 * both key and IV. GetLicense binds only to the baseboard serial, while GetNewLicense binds to the
 * baseboard serial plus the processor ID, so the two give different strings for the same machine.
 * The readers they call take the first WMI instance and return an empty string on any exception.
 */
using System;
using System.Management;
using SylaBex;

namespace SylaBex.License
{
	/// <summary>
	/// 系统授权管理。
	/// </summary>
	public class LicenseMgr
	{
		//生成 License
		public static string GetLicense()
		{
        string encriptClause =  LicenseKey.Key ;

        // If WMI finds no baseboard instance, GetBaseBoard returns null and the tags are left
        // empty; a failure gives the same empty tags through the empty string.
        string encriptValue = "<BaseBoard>" + GetBaseBoard() + "</BaseBoard>";
			//对称加密
        return StringTool.TripleDESEncrypt64(encriptClause, encriptClause, encriptValue);
		}

        public static string GetNewLicense()
        {
            string encriptClause = LicenseKey.Key;


            // Tag names and their order are part of the encrypted value, so changing them changes
            // every license produced.
            string encriptValue = "<BaseBoard>" + GetBaseBoard() +
                "</BaseBoard><CPU>" + GetCpuID() + "</CPU>";

            //对称加密
            return StringTool.TripleDESEncrypt64(encriptClause, encriptClause, encriptValue);
        }

		//取得硬盘型号

		private static string GetHardDiskID()
		{
			try
			{
				String HDid = null;
				ManagementClass cimobject1 = new ManagementClass("Win32_DiskDrive");
				ManagementObjectCollection moc1 = cimobject1.GetInstances();
				foreach(ManagementObject mo in moc1)
				{
					HDid = (string)mo.Properties["Model"].Value;
					break;
				}
				return HDid;
			} catch {
				return "";
			}
		}

        /// <summary>
        /// 取得基板序列号
        /// </summary>
        private static string GetBaseBoard()
        {
            try
            {
                String HDid = null;
                ManagementClass cimobject = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection moc = cimobject.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // ToString throws when SerialNumber is null; the catch then turns that into an
                    // empty string.
                    HDid = (string)mo.Properties["SerialNumber"].Value.ToString();
                    break;
                }
                return HDid;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 取得CPU ID
        /// </summary>
        private static string GetCpuID()
        {
            try
            {
                String cpu = null;
                ManagementClass cimobject = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = cimobject.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Only the first processor is read; any later processors on the machine are
                    // ignored.
                    cpu = mo.Properties["ProcessorId"].Value.ToString();

                    break;
                }
                return cpu;
            }
            catch
            {
                return "";
            }
        }

		//取得第一块可用网卡的MAC地址

		private static string GetMacAddress()
		{
			try 
			{
				String sMAC="";
				ManagementClass cimobject=new ManagementClass("Win32_NetworkAdapterConfiguration");
				ManagementObjectCollection moc=cimobject.GetInstances();
				foreach(ManagementObject mo in moc)
				{
					if((bool)mo["IPEnabled"] ==true)
					{
						sMAC=mo["MacAddress"].ToString();
						break;
					}
				}
				return sMAC;
			} catch {
				return "";
			}
		}
	}
}
