namespace Gallerex.Sdk.Codes
{
    /// <summary>
    /// A code and its display name. ToString gives the name, so list controls that hold DocCode
    /// items show it.
    /// </summary>
    public class DocCode<T>
    {
        public T code;
        public string codeName;

        public DocCode(T code, string codeName)
        {
            this.code = code;
            this.codeName = codeName;
        }

        public override string ToString()
        {
            return codeName;
        }
    }
}
