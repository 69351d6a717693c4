// Works out which of the program's files compile today, and writes the build's one list of files
// that stay out (OutOfBuild.props) and the README's list of them with each reason.
// A file out with Fixed="true" in OutOfBuild.props (a second copy, say) stays out as it is.
// Usage, from the project root: bash .ci/fixpoint/run
// It compiles all the files, takes out each file that has an error, and repeats until the rest
// compiles; so the list only holds files that don't compile with what is in the build.
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

var propsPath = "OutOfBuild.props";
// A DLL given after the refs file takes the place of the one of the same name in it.
var extra = args.Skip(1).Where(a => a.EndsWith(".dll")).Select(Path.GetFullPath).ToList();
var refs = File.ReadAllLines(args[0]).Select(l => l.Trim()).Where(l => l != "" && File.Exists(l))
    .Where(l => !extra.Any(e => Path.GetFileName(e) == Path.GetFileName(l))).Concat(extra)
    .Select(f => (MetadataReference)MetadataReference.CreateFromFile(f)).ToList();
// --errors FILE: only list every error of the whole tree (no file taken out) into FILE.
var errorsOut = args.SkipWhile(a => a != "--errors").Skip(1).FirstOrDefault();
var props = XDocument.Load(propsPath);
var fixedOut = props.Descendants("Compile").Where(e => (string)e.Attribute("Fixed") == "true")
    .ToDictionary(e => (string)e.Attribute("Remove"), e => (string)e.Attribute("Why"));
var files = new[] { "001_RaldaZa", "002_RaldaZa", "003_RaldaZa" }
    .SelectMany(d => Directory.GetFiles(d, "*.cs", SearchOption.AllDirectories))
    .Select(f => f.Replace('\\', '/')).Where(f => !fixedOut.ContainsKey(f)).OrderBy(f => f, StringComparer.Ordinal).ToList();
var parse = new CSharpParseOptions(LanguageVersion.CSharp13);
var trees = files.ToDictionary(f => f, f => CSharpSyntaxTree.ParseText(File.ReadAllText(f), parse, f, Encoding.UTF8));
var comp = CSharpCompilation.Create("RaldaZa.QD2013", trees.Values, refs,
    new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, allowUnsafe: true));
var why = new Dictionary<string, string>();
if (errorsOut != null)
{
    File.WriteAllLines(errorsOut, comp.GetDiagnostics().Where(d => d.Severity == DiagnosticSeverity.Error && d.Location.IsInSource)
        .Select(d => $"{d.Location.SourceTree.FilePath}:{d.Location.GetLineSpan().StartLinePosition.Line + 1}: {d.Id} {d.GetMessage()}"));
    return;
}
for (int round = 1; ; round++)
{
    var bad = new Dictionary<string, Diagnostic>();
    foreach (var d in comp.GetDiagnostics())
    {
        if (d.Severity != DiagnosticSeverity.Error || !d.Location.IsInSource) continue;
        var f = d.Location.SourceTree.FilePath;
        if (!bad.ContainsKey(f)) bad[f] = d;
    }
    Console.Error.WriteLine($"round {round}: {bad.Count} files with errors");
    if (bad.Count == 0) break;
    foreach (var (f, d) in bad)
    {
        why[f] = Reason(d);
        comp = comp.RemoveSyntaxTrees(trees[f]);
    }
}
string Reason(Diagnostic d)
{
    var m = d.GetMessage();
    var q = Regex.Match(m, "'([^']+)'");
    return d.Id switch
    {
        "CS0246" or "CS0234" or "CS0103" or "CS0305" => "needs " + q.Groups[1].Value,
        "CS1061" or "CS0117" => "needs member " + Regex.Replace(m, @"^'([^']+)' does not contain a definition for '([^']+)'.*$", "$1.$2"),
        "CS0101" or "CS0111" or "CS0102" => "declares again " + q.Groups[1].Value,
        _ => d.Id + " " + (m.Length > 120 ? m.Substring(0, 120) : m),
    };
}
var root = new XElement("Project",
    new XComment(" Files out of the build. Written by .ci/fixpoint/run, which keeps the Fixed ones and works out the rest; see README.md. "),
    new XElement("ItemGroup", fixedOut.OrderBy(k => k.Key, StringComparer.Ordinal)
        .Select(k => new XElement("Compile", new XAttribute("Remove", k.Key), new XAttribute("Fixed", "true"), new XAttribute("Why", k.Value)))),
    new XElement("ItemGroup", why.OrderBy(k => k.Key, StringComparer.Ordinal)
        .Select(k => new XElement("Compile", new XAttribute("Remove", k.Key), new XAttribute("Why", k.Value)))));
new XDocument(root).Save(propsPath);
var md = new StringBuilder();
md.AppendLine($"{fixedOut.Count + why.Count} of {files.Count + fixedOut.Count} files are out of the build.");
md.AppendLine();
foreach (var (f, w) in fixedOut.Concat(why).OrderBy(k => k.Key, StringComparer.Ordinal))
    md.AppendLine($"- `{f}`: {w}");
var readme = File.ReadAllText("README.md");
var a = readme.IndexOf("<!-- out-of-build -->"); var b = readme.IndexOf("<!-- /out-of-build -->");
File.WriteAllText("README.md", readme.Substring(0, a) + "<!-- out-of-build -->\n" + md + readme.Substring(b));
Console.Error.WriteLine($"out: {fixedOut.Count} fixed, {why.Count} not compiling yet; in: {comp.SyntaxTrees.Count()}");
