-- The first script the client runs (GameInstall, through FacadeManager.DoMainLuaFile).
SLua.FacadeManager.Install:AddTestInfo("main.lua: " .. SLua.AppConst.AppName .. " " .. SLua.AppConst.CurrVestionCode)
-- Newer than the shipped copy: the resource server's update.
print("main.lua: " .. SLua.AppConst.CurrVestionCode .. ", updated from the resource server")
