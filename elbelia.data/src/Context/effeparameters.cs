/*
 * Setting row: a string key and a string value, with valuetype and valuepattern describing that
 * value.
 */
namespace elbelia.data.Context
{
    public class effeparameters
    {
        public string key { get; set; }
        public string value { get; set; }
        public string valuetype { get; set; }
        public string valuepattern { get; set; }
    }
}
