namespace RaldaZa.QD2013.Res
{
    // Names of undo steps recorded by workspace commands.
    public static class CmdConst
    {
        public const string Cmd_调整价格指数 = "调整价格指数";
    }
}
