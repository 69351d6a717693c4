namespace RaldaZa.QD2013.Model
{
    public enum XmHzType
    {
        None,
        GrHz,
        JxHz,
        GrJxHz,
        GrSlHz,
        JxSlHz,
        DeGrHz,
        DeJxHz,
        GljHz,
        ThTzHz
    }
}
