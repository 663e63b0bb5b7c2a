/*
 * Command A04 sets up to five terminal variables and is answered by SetVariableResponse. After
 * EDCType, names and values alternate by Field index, so pair n sits at indexes 2n and 2n+1; pair
 * 3, for example, is VariableName3 at 6 and VariableValue3 at 7.
 */
using CALNOREN.Card.Reader.PAX.Client.Models.Common;
namespace CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration
{
    [TerminalCommand("A04", typeof(SetVariableResponse))]
    public class SetVariableRequest : TerminalCommand
    {
        [Field(1)]
        public string EDCType
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(2)]
        public string VariableName1
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(3)]
        public string VariableValue1
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(4)]
        public string VariableName2
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(5)]
        public string VariableValue2
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(6)]
        public string VariableName3
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(7)]
        public string VariableValue3
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(8)]
        public string VariableName4
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(9)]
        public string VariableValue4
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(10)]
        public string VariableName5
        {
            get;
            set;
        }
        // 0x1C (field separator)
        [Field(11)]
        public string VariableValue5
        {
            get;
            set;
        }
    }
}
