// Stand-in for the socket service that the agent talks to, which can't be had here: a socket.io 2
// server on 127.0.0.1. A client that sends setIdentifier joins the room of its identifier, and
// GET /beep?identifier=42&type=Call sends {"type":"Call"} to that room and answers how many
// clients it reached.
const http = require('http');
const url = require('url');

const server = http.createServer((req, res) => {
    const request = url.parse(req.url, true);
    if (request.pathname !== '/beep') {
        res.writeHead(404);
        return res.end();
    }
    const room = String(request.query.identifier);
    const clients = io.sockets.adapter.rooms[room];
    io.to(room).emit('beep', { type: request.query.type });
    res.end((clients ? clients.length : 0) + '\n');
});

const io = require('socket.io')(server);
io.on('connection', socket => socket.on('setIdentifier', data => socket.join(String(data.identifier))));

server.listen(process.env.PORT || 3100, '127.0.0.1');
