/*
 * Drives frmEvent end to end against the shared test database. Each test makes its own database
 * node, named with a random suffix, and a tree node under it. Events are then written through the
 * form or through EventBusinessLogic and read back through RetrieveEventViews and RetrieveEvent.
 * The form's OK handler is private, so it is called by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Event;
using UltraWave_Suite.Narration;
using UltraWave_Suite.Node;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Views.TreeView;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class EventTests
    {
        /// <summary>
        /// Calls the private handler with a null sender. If the handler is renamed, GetMethod
        /// returns null and this throws NullReferenceException.
        /// </summary>
        static void Ok(Form frm) => frm.GetType().GetMethod("cmdOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });

        // A message added to a new folder (as frmMessageList adds them) is picked in frmEvent for a node; the event
        // is listed for the node with its folder and message, edited through frmEvent, and deleted.
        [Fact]
        public void EventOfNode_PickedFromAFolder_IsListedAndEdited()
        {
            var nodes = new NodeBusinessLogic();
            // Eight hex digits of a GUID keep database names distinct across tests and repeated
            // runs.
            var db = nodes.SaveAndRetrieveDatabase("EventDb" + Guid.NewGuid().ToString("N").Substring(0, 8), null);
            int node = nodes.SaveAndRetrieveTreeNode(db.NodeID.Value, "Pump", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;

            var narratives = new NarrativeBusinessLogic();
            Folder folder = narratives.AddFolder("Checks " + node, narratives.GetNextFolderOrderNumber());
            int? messageId = narratives.AddMessage(folder.Id, "Belt replaced", 1);

            using (var frm = new frmEvent(BLShared.UIModes.NewEntry, node))
            {
                // The form is shown before its combos are read, so the test relies on their items
                // being filled by then.
                frm.Show();
                // Only the form's top-level combos, in Controls order: the first holds folders and
                // the second holds messages.
                var combos = frm.Controls.OfType<ComboBox>().ToList();
                // The item is taken from the combo's own list, so the Folder instance selected is
                // one the combo holds.
                combos[0].SelectedItem = combos[0].Items.Cast<Folder>().Single(f => f.Id == folder.Id);
                // The new folder holds one message, so index 0 is "Belt replaced".
                combos[1].SelectedIndex = 0;
                frm.Controls.OfType<TextBox>().Single().Text = "Belt replaced";
                Ok(frm);
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
            }

            var events = new EventBusinessLogic();
            EventView listed = Assert.Single(events.RetrieveEventViews(node));
            Event saved = events.RetrieveEvent(listed.EventID.Value);
            // Comparing tuples checks the description, folder and message in one assertion.
            Assert.Equal(("Belt replaced", folder.Id, messageId), (saved.EventDescription, saved.FolderID, saved.MessageID));

            // Edit mode reopens the event by id and passes the status shown in the listing.
            using (var frm = new frmEvent(BLShared.UIModes.EditEntry, node, saved.EventID.Value, listed.EventStatus))
            {
                frm.Controls.OfType<TextBox>().Single().Text = "Belt and pulley replaced";
                Ok(frm);
            }
            Assert.Equal("Belt and pulley replaced", Assert.Single(events.RetrieveEventViews(node)).EventDescription);

            Assert.True(events.DeleteEvent(saved.EventID.Value));
            Assert.Empty(events.RetrieveEventViews(node));
        }
        // An automatic event (send to workshop…) gets the default message's text, is written once per node and
        // minute, and frmEvent shows it read only; the default message folder can't be deleted.
        [Fact]
        public void AutomaticEvent_OncePerMinute_ReadOnly()
        {
            var nodes = new NodeBusinessLogic();
            var db = nodes.SaveAndRetrieveDatabase("AutoDb" + Guid.NewGuid().ToString("N").Substring(0, 8), null);
            int node = nodes.SaveAndRetrieveTreeNode(db.NodeID.Value, "Gearbox", "", new List<SysImage>(), null, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty).NodeID.Value;
            var at = new DateTime(2026, 5, 4, 8, 30, 10);
            Assert.True(EventBusinessLogic.SaveAutomaticEvent(node, at, NarrativeBusinessLogic.NarraEnumId.SendToWorkshop));
            // At 08:30:40 this call falls in the same minute as 08:30:10, so nothing is written
            // even with a different message kind.
            Assert.False(EventBusinessLogic.SaveAutomaticEvent(node, at.AddSeconds(30), NarrativeBusinessLogic.NarraEnumId.Redundancy));

            EventView automatic = Assert.Single(new EventBusinessLogic().RetrieveEventViews(node));
            // The description comes from the default message's text, and the status is Automatic.
            Assert.Equal(("Send to workshop", (int)EventBusinessLogic.EventMessageStatus.Automatic), (automatic.EventDescription, automatic.EventStatus));
            using (var frm = new frmEvent(BLShared.UIModes.EditEntry, node, automatic.EventID.Value, automatic.EventStatus))
            {
                Assert.True(frm.Controls.OfType<TextBox>().Single().ReadOnly);
                // With the OK button disabled, the automatic event can't be saved from the form.
                Assert.False(frm.Controls.OfType<Button>().Single(b => b.Text == "OK").Enabled);
            }

            var narratives = new NarrativeBusinessLogic();
            // Exactly one folder is flagged as default. Single throws if there are none or
            // several.
            Folder defaults = narratives.GetFolders(true).Single(f => f.IsDefault == true);
            Assert.Contains("Send to workshop", narratives.GetMessages(defaults).Select(m => m.Message));
            Assert.False(narratives.DeleteFolder(defaults));
        }
    }
}
