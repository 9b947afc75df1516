# Stand-in for the server that the client talks to: it answers each connection
# with the text it received and a line end, then closes the connection.
import socket

server = socket.create_server(("127.0.0.1", 5565))
while True:
    connection, _ = server.accept()
    with connection:
        connection.sendall(connection.recv(4096) + b"\n")
