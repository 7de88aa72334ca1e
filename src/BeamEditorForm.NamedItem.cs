namespace App.Tables
{
    public partial class BeamEditorForm : DevExpress.XtraEditors.XtraForm
    {
        public class NamedItem
        {
            private string Text;

            public NamedItem(string text)
            {
                Text = text;
            }

            /// <summary>
            /// List controls show an item through ToString, so each item appears as its text.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }

            public static NamedItem[] ToItems(string[] texts)
            {
                // A null array throws here, and a null entry gives an item whose ToString returns
                // null.
                int count = texts.Length;
                NamedItem[] items = new NamedItem[count];
                for (int i = 0; i < count; i++)
                {
                    items[i] = new NamedItem(texts[i]);
                }
                return items;
            }
        }
    }
}
