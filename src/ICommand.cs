using UnityEngine;
using SLua;
/// <summary>
/// Interface for command in MVC framework
/// 不要依赖非框架内的内容 因为这个是要打包成dll的
/// </summary>
public interface ICommand
{
    /// <summary>
    /// 执行
    /// </summary>
    /// <param name="message"></param>
     void Execute(Message message);
}
