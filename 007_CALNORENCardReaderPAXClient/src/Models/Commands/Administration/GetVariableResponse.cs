/*
 * Reply A03 to GetVariableRequest; Deserialize fills the five values in Field index order, one per
 * 0x1C-separated slot.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A03")]
    public class GetVariableResponse : ResponseCommand
    {
        /// <summary>
        /// If the frame reaches 0x03 before a slot, that value and all later ones stay null.
        /// </summary>
        [Field(1)]
        public string VariableValue1
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(2)]
        public string VariableValue2
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(3)]
        public string VariableValue3
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(4)]
        public string VariableValue4
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(5)]
        public string VariableValue5
        {
            get;
            set;
        }
    }
}
