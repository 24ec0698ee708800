namespace PRITETRA.Model
{
    public class BindInfo
    {
        /// <summary>
        /// Starts as the "not logged in" note until a caller assigns another value.
        /// </summary>
        private string _note = "未登录";

        /// <summary>
        /// Constant type label, the same for every instance.
        /// </summary>
        public string Name { get { return "BindInfo"; }}
        public string Qq { get; set; }
        public string Pwd { get; set; }
        public bool IsOnline { get; set; }
        public string Note { get { return _note; } set { _note = value; } }
       
    }
}
