// Stand-in for tolua# (LuaConst and LuaInterface): the few parts that the frame calls, handing
// the Lua work on to the NLua package.
using System.Collections.Generic;
using System.IO;
using System.Text;

public static class LuaConst
{
    /// <summary>The folder of the game's Lua scripts.</summary>
    public static string luaDir = string.Empty;
}

namespace LuaInterface
{
    /// <summary>Chunks handed over from bundles, found before the search paths.</summary>
    public class LuaFileUtils
    {
        private static readonly LuaFileUtils s_Instance = new LuaFileUtils();
        public static LuaFileUtils Instance { get { return s_Instance; } }

        internal readonly Dictionary<string, byte[]> bundles = new Dictionary<string, byte[]>();

        /// <summary>Keeps the chunk under its module name: "a/b/Main.lua.bytes" is "Main".</summary>
        public void AddSearchBundle(string name, byte[] bytes)
        {
            bundles[ModuleName(name)] = bytes;
        }

        internal static string ModuleName(string name)
        {
            string file = Path.GetFileName(name);
            int dot = file.IndexOf('.');
            return dot < 0 ? file : file.Substring(0, dot);
        }
    }

    public class LuaState
    {
        private readonly NLua.Lua m_Lua = new NLua.Lua();
        private readonly List<string> m_SearchPaths = new List<string>();

        public LuaState()
        {
            m_Lua.State.Encoding = Encoding.UTF8;
        }

        public void AddSearchPath(string fullPath)
        {
            m_SearchPaths.Add(fullPath);
        }

        /// <summary>Makes require look in the bundles first, then in the search paths.</summary>
        public void Start()
        {
            foreach (var pair in LuaFileUtils.Instance.bundles)
            {
                m_Lua["__chunk"] = Encoding.UTF8.GetString(pair.Value);
                m_Lua.DoString(string.Format("package.preload[\"{0}\"] = load(__chunk, \"{0}\")", pair.Key));
            }
            m_Lua["__chunk"] = null;
            var path = new StringBuilder();
            foreach (string dir in m_SearchPaths)
                path.Append(Path.Combine(dir, "?.lua").Replace('\\', '/')).Append(';');
            m_Lua["package.path"] = path.ToString() + m_Lua["package.path"];
        }

        /// <summary>Runs a script from the bundles, else from the first search path that has it.</summary>
        public object[] DoFile(string fileName)
        {
            byte[] chunk;
            if (LuaFileUtils.Instance.bundles.TryGetValue(LuaFileUtils.ModuleName(fileName), out chunk))
                return m_Lua.DoString(Encoding.UTF8.GetString(chunk), fileName);
            foreach (string dir in m_SearchPaths)
            {
                string file = Path.Combine(dir, fileName);
                if (File.Exists(file))
                    return m_Lua.DoFile(file);
            }
            throw new FileNotFoundException("Lua file not found: " + fileName);
        }

        /// <summary>The global function of that name, or null when there is none.</summary>
        public LuaFunction GetFunction(string name)
        {
            NLua.LuaFunction func = m_Lua[name] as NLua.LuaFunction;
            return func == null ? null : new LuaFunction(func);
        }
    }

    public class LuaFunction
    {
        private readonly NLua.LuaFunction m_Func;

        internal LuaFunction(NLua.LuaFunction func)
        {
            m_Func = func;
        }

        public object[] Call(params object[] args)
        {
            return m_Func.Call(args);
        }
    }
}
