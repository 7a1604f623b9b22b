using System;
using System.Collections.Generic;
using System.IO;
using RenneLiaERP.StickyNote;
using Xunit;

namespace RenneLia.Tests
{
    public class StickyNoteTests
    {
        [Fact]
        public void NotesSavedToAFileAreReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "notes.xml");
            var notes = new List<StickyEntity>
            {
                new StickyEntity { CreatedTime = new DateTime(2026, 4, 1, 10, 30, 0), Text = "Call the supplier" },
                new StickyEntity { CreatedTime = new DateTime(2026, 4, 2), Text = "Done", IsDeleted = true }
            };
            var serializer = new SerializeNoteObject();

            serializer.Serialize(notes, file);
            List<StickyEntity> loaded = serializer.DeSerialize<List<StickyEntity>>(file);

            Assert.Equal(2, loaded.Count);
            Assert.Equal("Call the supplier", loaded[0].Text);
            Assert.Equal(new DateTime(2026, 4, 1, 10, 30, 0), loaded[0].CreatedTime);
            Assert.True(loaded[1].IsDeleted);
        }

        [Fact]
        public void AMissingPathGivesNoNotes()
        {
            Assert.Null(new SerializeNoteObject().DeSerialize<List<StickyEntity>>(string.Empty));
        }
    }
}
