/*
 * Pairs a display name with a Role value. The parameterless constructor leaves the name null and
 * the role at its default, while the other sets both.
 */
namespace Model
{
    public class RoleDisplay
    {
        private string _roleDisplayName;

        private Role _roleUpdateValue;

        public RoleDisplay()
        {
        }

        public RoleDisplay(string roleDisplayName, Role roleUpdateValue)
        {
            this._roleDisplayName = roleDisplayName;
            this._roleUpdateValue = roleUpdateValue;
        }

        public string RoleName
        {
            get { return _roleDisplayName; }
            set { _roleDisplayName = value; }
        }

        public Role RoleValue
        {
            get { return _roleUpdateValue; }
            set { _roleUpdateValue = value; }
        }
    }
}
