namespace CommonEntity
{
    /// <summary>
    /// 008's FrmMessageList and LightSet import this namespace; the entities it once held
    /// (MessageEntity, TaskEntity, DriverEntity) are built in namespace ELTEDEX, so nothing else is here.
    /// </summary>
    internal static class EntityNamespace
    {
    }
}
