/*
 * Wraps fixed lookups: GetClassList and GetAttendanceServerAddress each build a SqlConds with one
 * equality condition, which also sets its operator to "and". Each returns the BindList that
 * WebService.RetrieveBindList gives for a named table.
 */
namespace SylaBex.AttendanceClassAccess
{
   public static class WebServiceProvider
    {
       /// <summary>
       ///  获取当前正在使用的班级（GRADEClass GC_GRADUA为0的）
       /// </summary>
       /// <returns></returns>
       public static BindList GetClassList()
       {
           SqlConds sqlConds = new SqlConds();
           sqlConds.Add("gc_gradua", "0");

           SqlSorts sqlSorts = new SqlSorts();
           // true makes the sort on gc_orderno ascending.
           sqlSorts.Add("gc_orderno", true);
           return WebService.RetrieveBindList("Gradeclass",
                sqlConds, sqlSorts);
       }

       /// <summary>
       /// 获取考勤服务IP
       /// </summary>
       /// <returns></returns>
       public static BindList GetAttendanceServerAddress()
       {
           SqlConds sqlConds = new SqlConds();
           sqlConds.Add("param_key", "attendserviceip");

           return WebService.RetrieveBindList("GlobalParam", sqlConds);
       }

       public static void GetChildListByClassId(string sClassId)
       { 
       
       }  
    }
}
