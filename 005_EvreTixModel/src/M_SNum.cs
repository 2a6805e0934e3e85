using System;

namespace EvreTix.Model
{
    [Serializable]
    public class M_SNum
    {
    }
}
