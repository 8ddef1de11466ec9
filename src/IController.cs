using UnityEngine;
using SLua;
/// <summary>
/// Interface for controller in MVC framework
/// 不要依赖非框架内的内容 因为这个是要打包成dll的
/// </summary>
/// <remarks>
/// This interface is used in slua as a C# interface for the C# implementation class
/// and a lua implementation class to inherit from.Please don'nt remove any member or change
/// any member name.
/// </remarks>
public  interface IController
{


    /// <summary>
    /// 注册命令
    /// </summary>
    /// <param name="messageName"></param>
    /// <param name="commandType"></param>
     void RegisterCommand(string messageName, System.Type commandType);

    /// <summary>
    /// 注册命令
    /// </summary>
    /// <param name="view"></param>
    /// <param name="commandNames"></param>
     void RegisterViewCommand(NotiObject view, string[] commandNames);

    /// <summary>
    /// 执行命令
    /// </summary>
    /// <param name="message"></param>
     void ExecuteCommand(Message message);

    /// <summary>
    /// 移除命令
    /// </summary>
    /// <param name="messageName"></param>
     void RemoveCommand(string messageName);

    /// <summary>
    /// Per the remarks above, Lua implements this interface, so member names and signatures must
    /// stay as they are.
    /// </summary>
    void RemoveViewCommand(NotiObject view, string[] commandNames);

    /// <summary>
    /// Lets callers check for a registration before calling ExecuteCommand or RemoveCommand.
    /// </summary>
    bool HasCommand(string messageName);



}
