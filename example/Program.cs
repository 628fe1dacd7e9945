/*
 * The host's part, and no more: creates the COM-visible classes by full type name and calls their
 * members from typed lines (a script file, or standard input), printing what comes back, the way a
 * host binds late through COM. Syntax: see README.md ("The example").
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

/// <summary>
/// Main loads every DLL in the executable's folder and then passes each line that is neither blank
/// nor a # comment to Run. Run separates an optional assignment target from an expression, and
/// Evaluate resolves the expression's dotted head against saved variables or loaded types before
/// walking its members. Invoke calls the first overload whose arguments Convert can turn into the
/// parameter types. A result is stored in the shared Vars table when the line assigns to a name,
/// and Print writes every result. An error on one line is reported, and reading goes on with the
/// next line.
/// </summary>
static class Program
{
    /// <summary>
    /// Results saved by name, without the leading $. Run fills this on lines such as "$x = ..." and
    /// Convert reads it for $x arguments, so a name must be assigned on an earlier line.
    /// </summary>
    static readonly Dictionary<string, object> Vars = new Dictionary<string, object>();

    [STAThread]
    static int Main(string[] args)
    {
        // FindType only searches assemblies that are already loaded, so the COM-visible classes
        // must be loaded here first; any file that does not load as an assembly is skipped
        // silently.
        foreach (var dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            try { Assembly.LoadFrom(dll); } catch (Exception) { }
        var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        string line;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            try { Run(line); }
            catch (Exception ex)
            {
                while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                // Reflection wraps an exception thrown by the called member in a
                // TargetInvocationException, so the loop above unwraps it to report the member's
                // own error; any inner causes that remain are listed below it.
                Console.WriteLine("! " + ex.GetType().FullName + ": " + ex.Message);
                for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
                    Console.WriteLine("!   from " + inner.GetType().FullName + ": " + inner.Message);
            }
        }
        return 0;
    }

    static void Run(string line)
    {
        // Group 1 is an assignment target and group 2 its right side: "$a = new X" saves the
        // result to Vars["a"], while "app.Name = \"x\"" contains a dot and so sets a property.
        var m = Regex.Match(line, @"^([\w$.]+)\s*=\s*(.+)$");
        if (m.Success && m.Groups[1].Value.Contains("."))
        {
            var path = m.Groups[1].Value;
            var dot = path.LastIndexOf('.');
            // Everything before the last dot is evaluated to find the owner, so "$app.Folder.Name
            // = x" reads $app.Folder and sets Name on it; only the first token of the right side
            // is used.
            var owner = Evaluate(Tokens(path.Substring(0, dot)));
            var prop = owner.GetType().GetProperty(path.Substring(dot + 1));
            prop.SetValue(owner, Convert(Tokens(m.Groups[2].Value)[0], prop.PropertyType));
            Print(prop.GetValue(owner), "");
            return;
        }
        var result = Evaluate(Tokens(m.Success ? m.Groups[2].Value : line));
        if (m.Success) Vars[m.Groups[1].Value.TrimStart('$')] = result;
        Print(result, "");
    }

    static object Evaluate(List<string> tokens)
    {
        // For "new", the type name is the first of these arguments, which is why the constructor
        // call below skips one more token.
        var args = tokens.Skip(1).ToList();
        if (tokens[0] == "new")
        {
            var type = FindType(tokens[1]) ?? throw new TypeLoadException("no class " + tokens[1]);
            return Invoke(type.GetConstructors().Cast<MethodBase>(), null, args.Skip(1).ToList());
        }
        var parts = tokens[0].TrimStart('$').Split('.');
        object target = null;
        Type type0 = null;
        int i = 1;
        if (Vars.TryGetValue(parts[0], out target)) type0 = target?.GetType();
        else
        {
            // This tries the longest leading run of parts that names a loaded type: for
            // "A.B.C.Run" it tries "A.B.C", then "A.B", then "A". The last decrement overshoots by
            // one, and the next line moves i back to the first part after the type name.
            for (i = parts.Length - 1; i > 0 && type0 == null; i--) type0 = FindType(string.Join(".", parts.Take(i)));
            i++;
            if (type0 == null) throw new ArgumentException("unknown name " + parts[0]);
        }
        for (; i < parts.Length; i++)
        {
            // Until an object is reached, only static members are looked up; after that, only
            // instance members.
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var methods = type0.GetMethods(flags).Where(x => x.Name == parts[i]).Cast<MethodBase>().ToList();
            var prop = type0.GetProperty(parts[i], flags);
            // When a name is both a method and a property, it is called as a method only in the
            // last position, which receives the line's arguments. A method earlier in the chain is
            // called with no arguments.
            if (methods.Count > 0 && (i == parts.Length - 1 || prop == null))
                target = Invoke(methods, target, i == parts.Length - 1 ? args : new List<string>());
            else if (prop != null) target = prop.GetValue(target);
            else throw new MissingMemberException(type0.FullName, parts[i]);
            type0 = target?.GetType();
            // A null before the last part stops the walk and names that part; a null at the end is
            // returned and printed as (null).
            if (target == null && i < parts.Length - 1) throw new NullReferenceException(parts[i] + " is null");
        }
        return target;
    }

    static object Invoke(IEnumerable<MethodBase> candidates, object target, List<string> args)
    {
        Exception last = null;
        // Overloads with the right argument count are tried in reflection order. A conversion
        // failure moves on to the next overload and keeps its error, which is rethrown if no
        // overload fits.
        foreach (var method in candidates.Where(x => x.GetParameters().Length == args.Count))
        {
            object[] values;
            try { values = method.GetParameters().Select((p, k) => Convert(args[k], p.ParameterType)).ToArray(); }
            catch (Exception ex) { last = ex; continue; }
            return method is ConstructorInfo ctor ? ctor.Invoke(values) : method.Invoke(target, values);
        }
        throw last ?? new MissingMethodException("no member takes " + args.Count + " arguments");
    }

    static object Convert(string arg, Type type)
    {
        if (type.IsByRef) type = type.GetElementType();
        // $name supplies the saved object as it is, whatever the parameter type; a name that was
        // never saved throws KeyNotFoundException.
        if (arg.StartsWith("$")) return Vars[arg.Substring(1)];
        if (arg == "null") return null;
        // The surrounding quotes are stripped, \" becomes a quote and %VAR% references are
        // expanded. The text then goes through the conversions below, so "\"5\"" can fill an int
        // parameter.
        if (arg.StartsWith("\"")) arg = Environment.ExpandEnvironmentVariables(arg.Substring(1, arg.Length - 2).Replace("\\\"", "\""));
        else if (arg.StartsWith("["))
        {
            // Items are split on commas, so a quoted item cannot contain one. When the parameter
            // is not an array, the items become a string array.
            var items = arg.Substring(1, arg.Length - 2).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var element = type.IsArray ? type.GetElementType() : typeof(string);
            var array = Array.CreateInstance(element, items.Length);
            for (int k = 0; k < items.Length; k++) array.SetValue(Convert(items[k].Trim(), element), k);
            return array;
        }
        if (type.IsEnum) return Enum.Parse(type, arg);
        if (type == typeof(string) || type == typeof(object)) return arg;
        return System.Convert.ChangeType(arg, type);
    }

    static Type FindType(string name) =>
        AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);

    /// <summary>
    /// A token is a double-quoted text with \" escapes, a bracketed list without nested brackets,
    /// or a run of non-space characters: new X "a b" [1, 2] gives four tokens.
    /// </summary>
    static List<string> Tokens(string text) =>
        Regex.Matches(text, "\"(?:\\\\\"|[^\"])*\"|\\[[^\\]]*\\]|\\S+").Cast<Match>().Select(x => x.Value).ToList();

    static void Print(object value, string indent)
    {
        if (value == null) { Console.WriteLine(indent + "(null)"); return; }
        var type = value.GetType();
        // Strings are handled here, before the IEnumerable branch, which would otherwise print
        // them character by character.
        if (type.IsPrimitive || type.IsEnum || value is string || value is decimal || value is DateTime)
        {
            Console.WriteLine(indent + value);
            return;
        }
        if (value is IEnumerable items)
        {
            int k = 0;
            foreach (var item in items) { Console.WriteLine(indent + "[" + k++ + "]"); Print(item, indent + "  "); }
            if (k == 0) Console.WriteLine(indent + "(empty)");
            return;
        }
        Console.WriteLine(indent + type.FullName);
        // Indexed properties are skipped, and a getter that throws prints its message instead of
        // ending the listing.
        foreach (var prop in type.GetProperties().Where(p => p.GetIndexParameters().Length == 0))
        {
            object v;
            try { v = prop.GetValue(value); }
            catch (Exception ex) { v = "! " + (ex.InnerException ?? ex).Message; }
            if (v is IEnumerable && !(v is string)) { Console.WriteLine(indent + "  " + prop.Name + ":"); Print(v, indent + "    "); }
            else Console.WriteLine(indent + "  " + prop.Name + " = " + (v ?? "(null)"));
        }
    }
}
