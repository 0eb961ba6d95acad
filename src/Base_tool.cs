using System.Text;
using System;

namespace MELDAVEL
{
	
	/// <summary>
	/// Description of Base_tool.
	/// </summary>
	class Base_tool
	{
		#region string str
        public static bool isStrEmpty(string str)
        {
            bool retB = true;
            
            if(null == str)
            {
            	return retB;
            }
            // Whitespace-only strings count as empty, as does null.
            str = str.Trim();
            if(str.Equals(""))
            {
            	return retB;
            }
            
            retB = false;
			return retB;
        }
        #endregion
        
        #region 
        public static string GetYesOrNo(bool be)
		{
			if(be)
			{
				return "是";
			}
			else return "否";
		}
		#endregion
		
		#region 随机数
        private static Random ro = new Random();//默认以时间为种子
		/// <summary>
        /// 此方法产生了一个不小于lower且小于upper的随机整数
        /// </summary>
        /// <param name="lower">最小值</param>
        /// <param name="upper">上限(不含)</param>
        /// <returns></returns>
        public static int random(int lower, int upper)
        {
            // One generator serves every call, so calls within the same clock tick still differ;
            // the lock keeps the threads that draw names from corrupting its state.
            // Next excludes upper: random(0, 5) gives 0 to 4; upper less than lower throws.
            int iro;
            lock (ro)
            {
                iro = ro.Next(lower, upper); //上限是upper-1
            }
            return iro;
        }
		#endregion
		
		#region file
		
		/// <summary>
        /// GetFileTxt(file, gbkStream)
        /// </summary>
        public static string GetFileTxt(string filePath, System.Text.Encoding ec)
        {
        	try
        	{
	            Trace.i("Base_common.GetFileTxt()-filePath=" + filePath);
	            
	            // FileMode.Open throws when the file is missing; that and any read error are
	            // logged and give null, so callers must check for null. The file is opened for
	            // reading only, so a read-only file is read as well.
	            System.IO.FileStream file = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
	
	            System.IO.StreamReader strRdr = new System.IO.StreamReader(file, ec);
	
	            string strRet = strRdr.ReadToEnd();
	            strRdr.Close();
	            file.Close();
	            return strRet;
        	}
	        catch ( Exception ex )
	        {
	        	Trace.e("Base_common.GetFileTxt()-错误:" + ex.Message);
	        }
	        return null;
        }
        #endregion
	}
}
