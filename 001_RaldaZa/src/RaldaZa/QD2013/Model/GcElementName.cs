namespace RaldaZa.QD2013.Model
{
    //精度规则的元素名：费用（Wsfy）组下的综合单价合计、工程造价金额、其他项目合计
    public enum GcElementName
    {
        Wsfy,
        Wsfy_Zhdj_HJ,
        Wsfy_GcZj_JE,
        Wsfy_QtAggregate_JE
    }

    //模板所属省份
    public enum GcTemplateHelp
    {
        Pro_GuangZhou
    }
}
