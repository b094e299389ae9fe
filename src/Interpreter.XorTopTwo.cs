/*
 * Pops the top two operands off the interpreter's stack and pushes back their exclusive-or, as
 * computed by LongValue.Xor.
 */
using System.Drawing.Printing;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security;
using System.Management;
using System.Windows.Forms;

public partial class Interpreter
{
    private void XorTopTwo()
    {
        Interpreter.Operand left;
        // The most recently pushed value is removed first and becomes the right operand, so
        // pushing 5 then 3 gives Xor(5, 3).
        Interpreter.Operand right = this.stack.RemoveLast();
        left = this.stack.RemoveLast();
        this.stack.Push(Interpreter.LongValue.Xor(left, right));
    }
}
