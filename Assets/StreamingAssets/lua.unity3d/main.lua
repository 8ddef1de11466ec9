-- The first script the client runs (GameInstall, through FacadeManager.DoMainLuaFile).
SLua.FacadeManager.Install:AddTestInfo("main.lua: " .. SLua.AppConst.AppName .. " " .. SLua.AppConst.CurrVestionCode)
-- The initial resources: the emoticon atlas of the base bundle.
SLua.ResourceManager.Install:LoadPrefabLua(SLua.AppConst.BaseResBundleName, "Atlas Face", function(atlas)
    SLua.FacadeManager.Install:AddTestInfo("main.lua: initial resources loaded")
end)
