/*
 * Pairs a display name with a UseStatus value, in the same shape as RoleDisplay. The parameterless
 * constructor leaves the name null and the status at its default, while the other constructor sets
 * both.
 */
namespace Model
{
    public class UseStatusDisplay
    {
        private string _useStatusDisplayName;

        private UseStatus _useStatusUpdateValue;

        public string UseStatusDisplayName
        {
            get { return _useStatusDisplayName; }
            set { _useStatusDisplayName = value; }
        }

        public UseStatus UseStatusUpdateValue
        {
            get { return _useStatusUpdateValue; }
            set { _useStatusUpdateValue = value; }
        }

        public UseStatusDisplay()
        {
        }

        public UseStatusDisplay(string useStatusDisplayName, UseStatus useStatusUpdateValue)
        {
            this._useStatusDisplayName = useStatusDisplayName;
            this._useStatusUpdateValue = useStatusUpdateValue;
        }
    }
}
