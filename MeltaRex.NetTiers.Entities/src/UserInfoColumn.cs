#region Using Directives

using System;
using System.ComponentModel;// For: Description Attribute
using System.Data.SqlTypes;// For: MinValue and MaxValue for SqlTypes
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;	// For: EnumDataType
using System.Resources;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region UserInfoColumn
	
	/// <summary>
	/// Enumerate the UserInfo table's columns.
	/// </summary>
	[Serializable]
	public enum UserInfoColumn: int
	{	
		///<summary>
		/// UserId : 
		///</summary>
		[EnumTextValue("User Id")]
		[ColumnEnum("User_ID", typeof(System.Int16), System.Data.DbType.Int16, true, true, false)]
		UserId = 1,
		
		///<summary>
		/// UserLoginName : 
		///</summary>
		[EnumTextValue("User Login Name")]
		[ColumnEnum("User_Login_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		UserLoginName = 2,
		
		///<summary>
		/// UserPassword : 
		///</summary>
		[EnumTextValue("User Password")]
		[ColumnEnum("User_Password", typeof(System.String), System.Data.DbType.String, false, false, false, 600)]
		UserPassword = 3,
		
		///<summary>
		/// FirstName : 
		///</summary>
		[EnumTextValue("First Name")]
		[ColumnEnum("First_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		FirstName = 4,
		
		///<summary>
		/// MiddleName : 
		///</summary>
		[EnumTextValue("Middle Name")]
		[ColumnEnum("Middle_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		MiddleName = 5,
		
		///<summary>
		/// LastName : 
		///</summary>
		[EnumTextValue("Last Name")]
		[ColumnEnum("Last_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		LastName = 6,
		
		///<summary>
		/// DisplayName : 
		///</summary>
		[EnumTextValue("Display Name")]
		[ColumnEnum("Display_Name", typeof(System.String), System.Data.DbType.String, false, false, false, 500)]
		DisplayName = 7,
		
		///<summary>
		/// Title : 
		///</summary>
		[EnumTextValue("Title")]
		[ColumnEnum("Title", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		Title = 8,
		
		///<summary>
		/// Gender : 
		///</summary>
		[EnumTextValue("Gender")]
		[ColumnEnum("Gender", typeof(System.String), System.Data.DbType.String, false, false, false, 50)]
		Gender = 9,
		
		///<summary>
		/// Dob : 
		///</summary>
		[EnumTextValue("Dob")]
		[ColumnEnum("DOB", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, false)]
		Dob = 10,
		
		///<summary>
		/// UserActive : 
		///</summary>
		[EnumTextValue("User Active")]
		[ColumnEnum("User_Active", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		UserActive = 11,
		
		///<summary>
		/// LoginTime : 
		///</summary>
		[EnumTextValue("Login Time")]
		[ColumnEnum("Login_Time", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		LoginTime = 12,
		
		///<summary>
		/// IsPasswordEncrypted : 
		///</summary>
		[EnumTextValue("Is Password Encrypted")]
		[ColumnEnum("Is_Password_Encrypted", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsPasswordEncrypted = 13,
		
		///<summary>
		/// EmailAddress : 
		///</summary>
		[EnumTextValue("Email Address")]
		[ColumnEnum("EmailAddress", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		EmailAddress = 14,
		
		///<summary>
		/// ActiveDirectoryLogonName : 
		///</summary>
		[EnumTextValue("Active Directory Logon Name")]
		[ColumnEnum("ActiveDirectoryLogonName", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 500)]
		ActiveDirectoryLogonName = 15,
		
		///<summary>
		/// Salt : 
		///</summary>
		[EnumTextValue("Salt")]
		[ColumnEnum("Salt", typeof(System.String), System.Data.DbType.AnsiString, false, false, true)]
		Salt = 16
	}//End enum
	#endregion UserInfoColumn
}
