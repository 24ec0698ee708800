/*
 * Shares one SkypeConfig process-wide through a static property that the bind methods in DbOp
 * assign.
 */
using LannoZo.operation;
using SKYPE4COMLib;

namespace LannoZo.model
{
    public class Util
    {
        private static SkypeConfig _skypeCon;

        public static SkypeConfig SkypeCon
        {
            get { return _skypeCon; }
            set { _skypeCon = value; }
        }

    }
}
