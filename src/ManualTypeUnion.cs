namespace OPCClient
{
    /// <summary>
    /// Тип значения свойства (VarType в refPropertyType): целое, вещественное, строка.
    /// </summary>
    public enum ManualTypeUnion
    {
        VeInteger = 3,
        VeDouble = 4,
        VeChar = 5
    }
}
