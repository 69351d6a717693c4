namespace RaldaZa.QD2013.Model
{
    public enum XmElementType
    {
        None,
        Catalog,
        Fbfx,
        Fbxj,
        Qdx,
        Dex,
        Gsxj,
        HL
    }

    public enum XmZjfs
    {
        DjFs,
        HjFs,
        YjFs,
        ZjFs
    }
}
