/*
 * Stand-in for the CommandLine.Utility.Arguments class that ITS.exe derives its options from, which
 * no package registry serves. Options are written -key value, -key:value, /key:value or
 * --key=value; a value may itself hold ':' or '='. An option given without a value (-auth) reads
 * as "true", and one not given reads as null. Names are matched without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CommandLine.Utility
{
    public class Arguments
    {
        private static readonly Regex Option = new Regex(@"^(--|-|/)([A-Za-z][A-Za-z0-9_-]*)(?:[:=](.*))?$", RegexOptions.Singleline);
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Arguments(string[] args)
        {
            string waiting = null;
            foreach (string arg in args)
            {
                Match match = Option.Match(arg);
                // A path such as /Upload/* is a value; a /key option needs its :value.
                if (match.Success && (match.Groups[1].Value != "/" || match.Groups[3].Success))
                {
                    waiting = match.Groups[3].Success ? null : match.Groups[2].Value;
                    parameters[match.Groups[2].Value] = match.Groups[3].Success ? match.Groups[3].Value : "true";
                }
                else if (waiting != null)
                {
                    parameters[waiting] = arg;
                    waiting = null;
                }
            }
        }

        public string this[string name]
        {
            get
            {
                string value;
                return parameters.TryGetValue(name, out value) ? value : null;
            }
        }
    }
}
