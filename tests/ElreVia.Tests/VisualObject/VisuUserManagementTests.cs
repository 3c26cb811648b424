/*
 * Tests the user management component fetched from the component manager singleton. One test
 * builds groups and users, checks that stored passwords equal GetMD5Hash of the plain text, and
 * checks the text Dump writes for the controller. The other checks that duplicate names are
 * refused with a message. Both clear the user and group lists first because every lookup returns
 * the same shared instance.
 */
using System.IO;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualObject;
using ElreVia.Tests.TextEditing;
using Xunit;

namespace ElreVia.Tests.VisualObject
{
    public class VisuUserManagementTests
    {
        private static IVisuUserManagement Management()
        {
            Ide.Start();
            // The component is looked up by the interface's full type name and cast, after
            // Ide.Start has run.
            return (IVisuUserManagement)ComponentManager.Singleton.GetSystemInstance(typeof(IVisuUserManagement).FullName);
        }

        [Fact]
        public void UsersAndGroupsAreAddedWithHashedPasswordsAndDumpedForTheController()
        {
            IVisuUserManagement mgmt = Management();
            mgmt.GetUser().ClearUserList();
            mgmt.GetGroups().ClearGroupList();
            IVisuGroup operators = mgmt.GetGroups().Create("Operators", true, 5, TimeUnit.Minute, false, "line staff");
            mgmt.GetGroups().AddGroupToObject(operators, -1, mgmt);
            mgmt.GetGroups().AddGroupToObject(mgmt.GetGroups().Create("Admins"), -1, mgmt);
            IVisuUser anna = mgmt.GetUser().Create("anna", "Anna Berg", "secret", "Operators", "", false, true);
            mgmt.GetUser().AddUserToObject(anna, -1, mgmt);
            mgmt.GetUser().AddUserToObject(mgmt.GetUser().Create("bob", "Bob", "", "Admins", "", true, true), -1, mgmt);
            // Membership is added explicitly so that GetAllUserMembers has anna to return.
            operators.AddMember(anna);

            Assert.Equal(2, mgmt.GetNumberofUsers());
            Assert.Equal(mgmt.GetMD5Hash("secret"), mgmt.GetUser()["anna"].Password);
            Assert.NotEqual(mgmt.GetMD5Hash("wrong"), mgmt.GetUser()["anna"].Password);
            // The seven-argument Create hashes even an empty password, so bob stores
            // GetMD5Hash("").
            Assert.Equal(mgmt.GetMD5Hash(""), mgmt.GetUser()["bob"].Password);
            Assert.Equal(new[] { anna }, operators.GetAllUserMembers(mgmt.GetUser()));

            StringWriter file = new StringWriter();
            mgmt.GetUser().Dump(file, mgmt.GetGroups(), mgmt);
            string[] lines = file.ToString().Split(new[] { "\r\n", "\n" }, System.StringSplitOptions.None);
            Assert.Equal("V1.0.0.0", lines[0]);
            // Each user line is name;full name;password hash;group Id;flag, where the flag is the
            // first of Create's two bools in upper case: anna's false gives FALSE and bob's true
            // gives TRUE.
            Assert.Equal("anna;Anna Berg;" + mgmt.GetMD5Hash("secret") + ";" + operators.Id + ";FALSE", lines[1]);
            Assert.Equal("bob;Bob;" + mgmt.GetMD5Hash("") + ";" + mgmt.GetGroups()["Admins"].Id + ";TRUE", lines[2]);
            string text = file.ToString();
            // The last line is a checksum: GetMD5Hash over the whole output minus its final 32
            // characters (the hash itself), with a fixed constant appended.
            Assert.Equal(mgmt.GetMD5Hash(text.Substring(0, text.Length - 32) + "{4712A705-E674-41EB-896F-79D48077A18C}"), lines[3]);
        }

        [Fact]
        public void ASecondUserOrGroupOfTheSameNameIsRefused()
        {
            IVisuUserManagement mgmt = Management();
            mgmt.GetUser().ClearUserList();
            mgmt.GetGroups().ClearGroupList();
            mgmt.GetUser().AddUserToObject(mgmt.GetUser().Create("carl", false), -1, mgmt);
            mgmt.GetUser().AddUserToObject(mgmt.GetUser().Create("carl", true), -1, mgmt);
            mgmt.GetGroups().AddGroupToObject(mgmt.GetGroups().Create("Service"), -1, mgmt);
            mgmt.GetGroups().AddGroupToObject(mgmt.GetGroups().Create("Service"), -1, mgmt);

            // Each refused add records one Information message and adds nothing.
            Assert.Equal(new[] { "Information: The name already exists.", "Information: The name already exists." }, Ide.Messages);
            Assert.Equal(1, mgmt.GetNumberofUsers());
            // The first "carl" is kept, and the two-argument Create leaves Password empty instead
            // of hashed.
            Assert.Equal(string.Empty, mgmt.GetUser()["carl"].Password);
            Assert.Equal(1, mgmt.GetNumberofGroups());
            Assert.Throws<System.ArgumentNullException>(() => mgmt.GetUser().RemoveUserByUserid(4711));
        }
    }
}
