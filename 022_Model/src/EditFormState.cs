namespace Model
{
    /// <summary>
    /// 编辑模式
    /// </summary>
    public enum EditFormState
    {
        /// <summary>
        /// The mode of an edit form: adding a record, changing it, or only viewing it.
        /// </summary>
        AddNew,             //新增
        Update,             //更新
        View                //查看
    }
}
