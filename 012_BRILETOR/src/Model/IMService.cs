namespace BRILETOR.Model
{
    /// <summary>
    /// One gateway service per IM type, with its bind state, connection state and bound account.
    /// </summary>
    public class IMService
    {
        private IxdaVia.IMtype _im_Type;//服务类型       
        private IMSericeState _state;//状态
        private bool _isRegisted;//是否支持该服务
        private string _account;//绑定的相应帐号

        /// <summary>
        /// IM
        /// </summary>
        public IxdaVia.IMtype Im_Type
        {
            get { return _im_Type; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public IMSericeState State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// 是否注册
        /// </summary>
        public bool IsRegisted
        {
            get { return _isRegisted; }
            set { _isRegisted = value; }
        }


        /// <summary>
        /// 绑定的账户
        /// </summary>
        public string Account
        {
            get { return _account; }
            set { _account = value; }
        }

        /// <summary>
        /// 获取图片索引
        /// </summary>
        public int ImageIndex
        {
            // Computed on each read from the type, so it always follows the ToolBox image mapping.
            get { return ToolBox.GetImageIndex(_im_Type); }
        }

        /// <summary>
        /// IMService构造函数
        /// </summary>
        /// <param name="imtype"></param>
        public IMService(IxdaVia.IMtype imtype)
        {
            _im_Type = imtype;
        }

        /// <summary>
        ///  IMService构造函数
        /// </summary>
        /// <param name="imtype"></param>
        /// <param name="isRegisted"></param>
        public IMService(IxdaVia.IMtype imtype, bool isRegisted)
            :this(imtype)
        {
            this._isRegisted = isRegisted;
        }
    }
}
