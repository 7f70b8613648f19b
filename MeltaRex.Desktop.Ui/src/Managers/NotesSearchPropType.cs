using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers
{
    /// <summary>
    /// A field of the documents' notes that a search row can filter on. The ids are the ones that
    /// the data layer's notes query reads: 1 the text, 2 the creation date, 3 the author.
    /// </summary>
    public class NotesSearchPropType
    {
        public NotesSearchPropType(short id, string name)
        {
            Id = id;
            Name = name;
        }

        public short Id { get; private set; }

        public string Name { get; private set; }

        public static List<NotesSearchPropType> GetTypes()
        {
            return new List<NotesSearchPropType>
            {
                new NotesSearchPropType(1, "Text"),
                new NotesSearchPropType(2, "Date created"),
                new NotesSearchPropType(3, "Created by")
            };
        }
    }
}
