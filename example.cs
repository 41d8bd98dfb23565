#:project src
// Does the host's part: calls guixtftp by name, then reads the variables set.
Console.WriteLine(typeof(guixtwebservices.guixtftp).GetMethod(args[0])!.Invoke(new guixtwebservices.guixtftp(), args[1..]));
var host = new guinet.guixt();
for (var n = 1; args[0] == "ReadDirectory" && host.GetVariable(args[5] + ".filename." + n) != ""; n = n + 1)
{
    Console.WriteLine(host.GetVariable(args[5] + ".filename." + n));
}
