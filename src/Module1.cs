/*
 * Prints every type in the assembly at the path given as the first argument, along with its base
 * type, then loads that assembly normally and prints its full name.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

class Module1
{
    public static unsafe char* s_pszFileName;

    public static unsafe void Main(string[] args)
    {
        s_pszFileName = (char*)Marshal.StringToHGlobalUni(args[0]);
        AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyAssemblyResolver.MyResolver);
        AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(MyAssemblyResolver.MyReflectionOnlyResolver);
        foreach (Type type in Assembly.ReflectionOnlyLoadFrom(args[0]).GetTypes())
        {
            // Types with no base type, such as interfaces and System.Object, print nothing after
            // the colon.
            Console.WriteLine(type + " : " + (type.BaseType == null ? "" : type.BaseType.AssemblyQualifiedName));
        }
        Console.WriteLine(Assembly.Load(AssemblyName.GetAssemblyName(args[0]).FullName).FullName);
    }
}
