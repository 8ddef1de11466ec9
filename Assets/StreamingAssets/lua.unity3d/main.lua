-- The first script the client runs (GameInstall, through FacadeManager.DoMainLuaFile).
SLua.FacadeManager.Install:AddTestInfo("main.lua: " .. SLua.AppConst.AppName .. " " .. SLua.AppConst.CurrVestionCode)
