using System;

namespace TES4ModTranslator
{
    /// <summary>
    /// A text of a book, class, race, birthsign or script: the plugin's original and its translation.
    /// </summary>
    public class Class1
    {
        //"X": untranslated, "V": found in the database, "T": translated by the user
        private string state;
        //Editor id (EDID)
        private string id;
        //DESC or SCTX text in the plugin
        private string original;
        //Translated text, from data\ or extra\<EDID>.<ext> or edited
        private string content;
        //Group and record positions in the plugin
        private int grpIndex;
        private int recIndex;

        public Class1()
        {
        }

        public Class1(string state, string id, string original, string content, int grpIndex, int recIndex)
        {
            this.state = state;
            this.id = id;
            this.original = original;
            this.content = content;
            this.grpIndex = grpIndex;
            this.recIndex = recIndex;
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        public string Id
        {
            get { return id; }
        }

        public string Original
        {
            get { return original; }
        }

        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        public int GrpIndex
        {
            get { return grpIndex; }
        }

        public int RecIndex
        {
            get { return recIndex; }
        }
    }
}
