/*
 * Request envelope that Common serializes to JSON; OU_ID is read from global state as each
 * instance is created.
 */
namespace SylaBex.AttendanceClassAccess
{
    public class ReqContext
    {
        public int VERSION = 1;
        public int PRODUCTION_ID = 1;
        public int MODEL_ID = 1;
        public string DATA_TYPE = "OBJECT";
        public string IO_ID = "";
        public string OU_ID = SylaBex.GlobalValue.Instance.OUID;
        public string SESSION_ID = "";
        public string F_ID = "";
        public string DATA_CONTENT = "";
    }
}
