/*
 * Holds a code string together with a Codes.NumberFormat value; both properties pass straight
 * through to private fields without any checks.
 */
using System;

namespace Codes
{
    [Serializable]
    class TypedCode
    {
        private Codes.NumberFormat codeType;
        private String code;
        public String 编号
        {
            get { return this.code; }
            set { this.code = value; }
        }
        public Codes.NumberFormat 类型
        {
            get { return this.codeType; }
            set { this.codeType = value; }
        }
    }
}
