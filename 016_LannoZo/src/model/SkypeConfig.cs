/*
 * Holds the persisted IsBindJallevio flag that DbOp stores, updates and caches in Util.SkypeCon.
 */
namespace LannoZo.model
{
    public class SkypeConfig
    {
        private string _name = "SkypeConfig";
        public string Name { get { return _name;}}
        private bool _isBindJallevio;

        public bool IsBindJallevio
        {
            get { return _isBindJallevio; }
            set { _isBindJallevio = value; }
        }


    }
}
