// The engine's part: builds the scene, then reads one command a line from standard input.
Escena.Montar();
string linea;
while((linea = System.Console.ReadLine()) != null && Escena.Orden(linea))
{
}
