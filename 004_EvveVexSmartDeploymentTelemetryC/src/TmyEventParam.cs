/*
 * A named event value; ToString puts Name and Value on CRLF lines, the text Tools compares
 * switches by.
 */
namespace EvveVex.SmartDeployment.Telemetry.Common
{
    public class TmyEventParam
    {
        public string Name { get; set; }

        public object Value { get; set; }

        public override string ToString()
        {
            return $"\r\n{nameof(this.Name)}: {this.Name}\r\n{nameof(this.Value)}: {this.Value}\r\n";
        }
    }
}
