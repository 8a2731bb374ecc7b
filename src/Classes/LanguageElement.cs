/*
 * Holds one translated interface string: the language it was read for, the target control's name,
 * and its text; the parameterless constructor makes all three empty.
 */
namespace Garmelin.LeetGen.Classes
{
    public class LanguageElement
    {
        public string Language;
        public string Control;
        public string Text;

        public LanguageElement()
        {
            Language = "";
            Control = "";
            Text = "";
        }

        public LanguageElement(string lang, string ctrl, string text)
        {
            Language = lang;
            Control = ctrl;
            Text = text;
        }

    }
}
