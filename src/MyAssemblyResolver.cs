/*
 * Resolves assemblies from a path held in Module1.s_pszFileName. MyResolver loads that one file's
 * bytes into the sender AppDomain, and the reflection-only resolver looks beside it for a DLL
 * named after the request.
 */
using System;
using System.Reflection;
using System.IO;

class MyAssemblyResolver
{
    public static byte[] loadFile(string filename)
    {
        FileStream fs = new FileStream(filename, FileMode.Open);
        byte[] buffer = new byte[(int)fs.Length];
        fs.Read(buffer, 0, buffer.Length);
        fs.Close();
        return buffer;
    }

    public static unsafe Assembly MyResolver(Object sender, ResolveEventArgs args)
    {
        // args is ignored, so every request gets this same file's assembly.
        byte[] RawAssembly = loadFile(new string(Module1.s_pszFileName));
        return (sender as AppDomain).Load(RawAssembly);
    }
    public static unsafe Assembly MyReflectionOnlyResolver(Object sender, ResolveEventArgs args)
    {
        // First, try loading a like-named satellite from the same directory as the executable.
        string dllPath = new string(Module1.s_pszFileName);
        AssemblyName assemblyName = new AssemblyName(args.Name);
        string exactPath = Path.Combine(Path.GetDirectoryName(dllPath), assemblyName.Name + ".dll");
        
        if (File.Exists(exactPath))
        {
            // Otherwise resolution falls back to the full display name.
            return Assembly.ReflectionOnlyLoadFrom(exactPath);
        }
        // As a backup, try ReflectionOnlyLoad.
        return Assembly.ReflectionOnlyLoad(args.Name);
    }
}
