/*
 * Saves a user group inside one transaction. If a group was selected, only its description is
 * updated; otherwise a new active group is inserted with the name as both system and display name.
 * An insert failure shows the manager's message through the session's UI controller when one is
 * set, and the transaction is committed either way.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserGroup.Entities;

namespace MeltaRex.Domain.UserGroup.UseCases
{
    public class UserGroupSaver
    {
        private SessionBase _session;
        private readonly string _description;
        private readonly string _groupName;
        private Domain.UserGroup.Entities.UserGroup _selectedGroup;


        public UserGroupSaver(SessionBase session, Domain.UserGroup.Entities.UserGroup selectedGroup, string description, string groupName)
        {
            _session = session;

            _selectedGroup = selectedGroup;
            
            // Trim throws on null, so both strings must be given even when the update path uses
            // only the description.
            _description = description.Trim();
            _groupName = groupName.Trim();
        }

        public void Execute()
        {
            var trans = new Transaction(_session);
            var userManager = new BLUserManager(trans);

            trans.Start_Transaction();

            if (_selectedGroup != null)
            {
                _selectedGroup.Group_Description = _description;

                userManager.Update_User_Group(_selectedGroup);
                
            }
            else
            {

                var newGroup = new Domain.UserGroup.Entities.UserGroup(_session);

                newGroup.Group_System_Name = _groupName; 
                newGroup.Group_Display_Name = _groupName; 
                newGroup.Group_Description = _description; 
                newGroup.Group_Active = true;

                String strErrMsg;
                if (!(userManager.Insert_User_Group(newGroup, _session.Current_Login_User, out strErrMsg)))
                    _session.UiController?.Show_Information(strErrMsg);


                 // Set whether or not the insert succeeded, so a later Execute updates this group
                 // instead of inserting it again.
                 _selectedGroup = newGroup;

            }

            trans.Commit_Transaction();
        }
    }
}
