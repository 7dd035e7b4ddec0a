using System;

namespace EncriptarDescencriptar.Ejemplo
{
    /// <summary>
    /// Ejemplo: encripta el texto dado en la línea de comandos, imprime el resultado y lo desencripta.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            EncriptarDescencriptar cifrado = new EncriptarDescencriptar();
            string encriptado = cifrado.Encriptar(string.Join(" ", args));
            Console.WriteLine(encriptado);
            Console.WriteLine(cifrado.Desencriptar(encriptado));
        }
    }
}
