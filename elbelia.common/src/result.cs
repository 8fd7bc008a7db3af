using System.Collections.Generic;

namespace elbelia.common
{
    /// <summary>
    /// The outcome of an operation: a value, a message and the errors met on the way.
    /// </summary>
    public class result
    {
        private readonly List<string> errors = new List<string>();

        public object returnedValue { get; set; }

        public string message { get; set; }

        public bool success { get { return errors.Count == 0; } }

        public List<string> getErrors { get { return errors; } }

        public void addError(string error)
        {
            errors.Add(error);
        }
    }
}
