using System;

namespace EPRLibrary
{
    /// <summary>
    /// One permission row for display: a folder, a user or group, and the access entry, plus the
    /// row type and the side of a source/target comparison.
    /// </summary>
    public class DataViewRow
    {
        //
        // the unique folder path
        //
        private String _strFolderpath = "";

        //
        // the user or group
        //
        private String _strUser = "";

        //
        // the folder permissions
        //
        private String _strPermission = "";

        //
        // the inherited folder permission take place
        //
        private Boolean _bInherit = false;

        //
        // is memberOf of other (nested) groups
        //
        private String _strMemberOf = "";

        //
        // the unique DN group path
        //
        private String _strGroupPath = "";

        //
        // is access allowed or restricted
        //
        private String _allow = "";
		
        //
        // is specifying the source database record type
        //
        private String _rowType = "";

        //
        // is specifying the field related to a difference between source and target database (SOURCE or TARGET)
        //
        private String _difference = "";

        public DataViewRow()
        {
        }
        //
        // initialize data view row instance by a row profile fields
        //
        public DataViewRow(String folderPath, String user, Boolean bInherit, String groupPath, String allow, String permission, String memberOf, String rowType, String difference)
        {
            // The typed constructor takes its arguments in a different order from the properties:
            // inherit comes third, and group path and allow come before permission. Callers must
            // keep that order.
            FolderPath = folderPath;
            User = user;
            Permission = permission;
            Inherit = bInherit;
            MemberOf = memberOf;
            GroupPath = groupPath;
            Allow = allow;
            Difference = difference;
            RowType = rowType;
        }

        //
        // initialize data view row instance by a row profile fields
        //
        public DataViewRow(Object folderPath, Object user, Object Inherit, Object groupPath, Object allow, Object permission, Object memberOf, Object rowType, Object difference)
        {
            // A null argument becomes "". A DBNull.Value from a data row also becomes "", because
            // its ToString returns an empty string.
            // Inherit is true only for a value that reads "True", so an empty field gives false.
            FolderPath = (folderPath == null ? "" : folderPath.ToString());
            User = (user == null ? "" : user.ToString());
            Permission = (permission == null ? "" : permission.ToString());
            this.Inherit = (Inherit != null && Inherit.ToString().Equals(Boolean.TrueString));
            MemberOf = (memberOf == null ? "" : memberOf.ToString());
            GroupPath = (groupPath == null ? "" : groupPath.ToString());
            Allow = (allow == null ? "" : allow.ToString());
            Difference = (difference == null ? "" : difference.ToString());
            RowType = (rowType == null ? "" : rowType.ToString());
        }


        public String FolderPath
        {
            get
            {
                return _strFolderpath;
            }
            set
            {
                _strFolderpath = value;
            }
        }

        public String User
        {
            get
            {
                return _strUser;
            }
            set
            {
                _strUser = value;
            }
        }

        public String Permission
        {
            get
            {
                return _strPermission;
            }
            set
            {
                _strPermission = value;
            }
        }

        public Boolean Inherit
        {
            get
            {
                return _bInherit;
            }
            set
            {
                _bInherit = value;
            }
        }

        public String MemberOf
        {
            get
            {
                return _strMemberOf;
            }
            set
            {
                _strMemberOf = value;
            }
        }

        public String GroupPath
        {
            get
            {
                return _strGroupPath;
            }
            set
            {
                _strGroupPath = value;
            }
        }

        public String Allow
        {
            get
            {
                return _allow;
            }
            set
            {
                _allow = value;
            }
        }

        public String RowType
        {
            get
            {
                return _rowType;
            }
            set
            {
                _rowType = value;
            }
        }

        public String Difference
        {
            get
            {
                return _difference;
            }
            set
            {
                _difference = value;
            }
        }
    }
}
