/*
 * Holds named string constants for interface text, grouped by the comments inside the class. Most
 * values repeat their identifier exactly, so callers can use a compiler-checked name instead of
 * typing the raw string. Because they are const, C# copies each value into every assembly that
 * uses it, so changing a value means rebuilding those assemblies.
 */
namespace Branelor
{
    namespace UI
    {
        namespace Localization
        {
            /// <summary>
            /// Contains only const members, which are reached through the class name and need no
            /// instance.
            /// </summary>
            public class TextDefs
            {
                // Common
                public const string Uh_Oh = "Uh_Oh";
                /// <summary>
                /// Whoops and Uh_Oh are separate constants with separate values, even though both
                /// read as exclamations.
                /// </summary>
                public const string Whoops = "Whoops";
                public const string Settings = "Settings";
                public const string Options = "Options";
                public const string Login = "Login";
                public const string Quit = "Quit";
                public const string Done = "Done";
                public const string Back = "Back";
                public const string Play = "Play";
                public const string Hello = "Hello";
                public const string Score = "Score";
                public const string Resume = "Resume";
                public const string Exit = "Exit";
                public const string Name = "Name";
                public const string Submit = "Submit";
                public const string Yes = "Yes";
                public const string No = "No";
                /// <summary>
                /// Ok and Okay below are different constants whose values also differ.
                /// </summary>
                public const string Ok = "Ok";
                /// <summary>
                /// The value ends in an exclamation mark, so it is not the same string as the
                /// identifier, unlike most entries.
                /// </summary>
                public const string Okay = "Okay!";
                public const string Accept = "Accept";
                public const string Decline = "Decline";
                public const string Please_Wait = "Please_Wait";
                public const string Searching = "Searching";
                /// <summary>
                /// True and False hold the words as strings, not bool values.
                /// </summary>
                public const string True = "True";
                public const string False = "False";
                public const string Thank_You = "Thank_You";
                public const string Really = "Really";
                public const string Loading = "Loading";
                public const string Throttle_Message = "Throttle_Message";
                public const string You_Are_Awesome = "You_Are_Awesome";
                public const string Error = "Error";
                public const string Congratulations = "Congratulations";
                public const string Select_Option = "Select_Option";
                /// <summary>
                /// Anonymous, Unnamed and Untitled are three separate keys; code must pick the one
                /// whose value it expects.
                /// </summary>
                public const string Anonymous = "Anonymous";
                public const string New = "New";
                public const string Open = "Open";
                public const string Save = "Save";
                /// <summary>
                /// Multi-word values keep the underscore, matching the identifier.
                /// </summary>
                public const string Save_As = "Save_As";
                public const string Cancel = "Cancel";
                public const string Unnamed = "Unnamed";
                public const string Untitled = "Untitled";
                /// <summary>
                /// The value is underscore-joined words with no question mark.
                /// </summary>
                public const string Do_You_Want_To_Save = "Do_You_Want_To_Save";

                // Login
                public const string Username = "Username";
                /// <summary>
                /// The login group mixes screen titles such as Account_Creation with confirmation
                /// messages such as Account_Created.
                /// </summary>
                public const string Account_Creation = "Account_Creation";
                public const string Email = "Email";
                public const string Forgot_Password = "Forgot_Password";
                public const string Password = "Password";
                public const string Reset_Password = "Reset_Password";
                public const string Password_Reset_Confirmation = "Password_Reset_Confirmation";
                public const string Confirm = "Confirm";
                public const string Confirm_Code = "Confirm_Code";
                public const string Sign_Up = "Sign_Up";
                public const string Sign_Out = "Sign_Out";
                public const string Account_Created = "Account_Created";
                public const string Confirm_Logged_In = "Confirm_Logged_In";
                public const string Confirm_Logout = "Confirm_Logout";
                public const string Check_Email_Code = "Check_Email_Code";

                // Login Errors
                public const string Error_Missing_Email = "Error_Missing_Email";
                /// <summary>
                /// Every constant from Error_Missing_Email to Error_Verification_Code_Expired
                /// starts with Error_ in both name and value, while the common Error key has no
                /// underscore.
                /// </summary>
                public const string Error_Missing_Password = "Error_Missing_Password";
                public const string Error_Missing_Nickname = "Error_Missing_Nickname";
                public const string Error_Invalid_Password = "Error_Invalid_Password";
                public const string Error_Username_Does_Not_Exist = "Error_Username_Does_Not_Existt";
                public const string Error_Incorrect_Password = "Error_Incorrect_Password";
                public const string Error_Username_Not_Confirmed = "Error_Username_Not_Confirmed";
                public const string Error_Account_Exists = "Error_Account_Exists";
                public const string Error_Username_Exists = "Error_Username_Exists";
                public const string Error_Connection_Failed = "Error_Connection_Failed";
                public const string Error_Missing_Username = "Error_Missing_Username";
                public const string Error_Missing_Code = "Error_Missing_Code";
                public const string Error_Missing_New_Password = "Error_Missing_New_Password";
                /// <summary>
                /// The last login error key; new login errors continue this Error_ naming.
                /// </summary>
                public const string Error_Verification_Code_Expired = "Error_Verification_Code_Expired";

                // Locale Names
                public const string Default = "Default";
                /// <summary>
                /// Each language key starts with Lang_, while Default just above does not.
                /// </summary>
                public const string Lang_Arabic = "Lang_Arabic";
                public const string Lang_Chinese = "Lang_Chinese";
                public const string Lang_English = "Lang_English";
                public const string Lang_French = "Lang_French";
                public const string Lang_German = "Lang_German";
                public const string Lang_Portuguese = "Lang_Portuguese";
                /// <summary>
                /// The last locale entry; the languages are listed in alphabetical order.
                /// </summary>
                public const string Lang_Spanish = "Lang_Spanish";
            }
        }
    }
}
